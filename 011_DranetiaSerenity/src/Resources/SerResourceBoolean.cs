/*
 * Wraps a single boolean under the "value" key; the constructor labels every instance with the
 * type "Resource.Boolean".
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    class SerResourceBoolean:SerResourceBase,ISerResourceBoolean
    {
        public SerResourceBoolean()
        {
            Type = "Resource.Boolean";
        }

        [JsonProperty(PropertyName = "value")]
        public bool Value { get; set; }
    }
}
