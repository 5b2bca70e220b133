/*
 * Holds the device that a monitor response embeds under the device relation key.
 */
using Newtonsoft.Json;
namespace Dranetia.Serenity.Resources
{
    internal class SerMonitorEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/device")]
        internal SerDevice Device { get; set; }
    }
}
