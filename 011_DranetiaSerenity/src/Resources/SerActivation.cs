/*
 * Holds an activation resource read through Json.NET, whose count and id come from the JSON fields
 * of those names.
 */
using Dranetia.Serenity.Interfaces;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    public class SerActivation : SerResourceBase, ISerActivation
    {
        #region Constructors
        /// <summary>
        /// Constructor for a new instance of SerActivation
        /// </summary>
        public SerActivation()
        {
            // Set in the constructor, so every new instance starts with this type tag.
            Type = "Activation";
        }
        #endregion "Constructors"

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
    }
}
