/*
 * Minimal description of any resource: its type, system id, id and name, each mapped from a JSON
 * key. The "id" key lands in ResourceId.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    class SerResource:ISerResource
    {
        [JsonProperty(PropertyName = "_type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "_system_id")]
        public string SystemId { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string ResourceId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
