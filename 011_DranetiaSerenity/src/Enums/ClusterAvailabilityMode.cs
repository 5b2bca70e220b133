/*
 * Lists two cluster availability modes as snake_case strings; the attribute constructs
 * AdvStringEnumConverter with ExternalLoadBalancer as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), ClusterAvailabilityMode.ExternalLoadBalancer)]
    public enum ClusterAvailabilityMode
    {
        [EnumMember(Value = "external_load_balancer")]
        ExternalLoadBalancer,
        [EnumMember(Value = "vx_load_balancing")]
        VxLoadBalancing,
    }
}
