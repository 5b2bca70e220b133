/*
 * Holds the property bag of a saved-view event, serialized as a JSON object with a single
 * "saved_view_name" field.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerClientSavedViewEventProperties
    {
        /// <summary>
        /// Serves as the JSON property name below and is public, so other code can read the same
        /// key.
        /// </summary>
        public const string _savedViewNameKey = "saved_view_name";



        public SerClientSavedViewEventProperties(string savedViewName)
        {
            this.SavedViewName = savedViewName;
        }

        [JsonProperty(PropertyName = _savedViewNameKey)]
        public string SavedViewName { get; set; }
    }
}
