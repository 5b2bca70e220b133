/*
 * Carries only a new system name, set through the property.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditSystem : SerResourceBase
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
