/*
 * Carries a tag's name and parent id for an edit.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditTag : SerResourceBase
    {
        /// <summary>
        /// Include writes "parent_id": null explicitly when no parent is set, whatever the
        /// serializer settings.
        /// </summary>
        [JsonProperty("parent_id", NullValueHandling = NullValueHandling.Include)]
        public string ParentId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
