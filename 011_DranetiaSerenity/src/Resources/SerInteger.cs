/*
 * Wraps a single integer for JSON exchange; the constructor sets the _type marker to
 * "Resource.Integer" on every instance.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    public class SerInteger
    {
        public SerInteger() { Type = _type; }

        [JsonProperty(PropertyName = "value")]
        public int Value { get; internal set; }
        
        [JsonProperty(PropertyName = "_type")]
        protected string Type { get; set; }

        private static readonly string _type = "Resource.Integer";
    }
}
