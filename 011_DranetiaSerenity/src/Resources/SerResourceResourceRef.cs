/*
 * Wraps one SerResourceRef, serialized under the JSON key "value".
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    public class SerResourceResourceRef : SerResourceBase
    {
        [JsonProperty(PropertyName = "value")]
        public SerResourceRef Value { get; set; }
    }
}
