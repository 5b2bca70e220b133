/*
 * Wraps a single string under the "value" key; the constructor labels every instance with the type
 * "Resource.String".
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    class SerResourceString:SerResourceBase,ISerResourceString
    {
        public SerResourceString()
        {
            Type = "Resource.String";
        }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}
