/*
 * Request body for a tag, holding its name, references to the resources it covers and an optional
 * parent tag ID; unlike the other request types, it sets no Type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    public class SerNewTag : SerResourceBase
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "resource_refs")]
        public List<SerResourceRef> ResourceRefs { get; set; }

        [JsonProperty("parent_id")]
        public string ParentId { get; set; }
    }
}
