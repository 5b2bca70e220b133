/*
 * Maps the embedded device, found under the "/dranetia/rel/device" key, to a SerDevice.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    class SerRelayOutputEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/device")]
        public SerDevice Device { get; set; }
    }
}
