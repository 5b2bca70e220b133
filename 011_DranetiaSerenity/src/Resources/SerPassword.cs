/*
 * Carries a password as a single JSON "value" property.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerPassword
    {
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}
