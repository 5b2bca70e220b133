/*
 * Holds the device that an event came from, which Json.NET reads from the source_device key.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerEventEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/source_device")]
        public SerDevice SourceDevice { get; set; }
    }
}
