/*
 * Where a launch goes, either a workstation or a monitor wall, identified by UUID, monitor ID and
 * system ID, each under its own snake_case JSON key.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Interfaces.Custom
{
    public interface ISerDestination
    {
        /// <summary>
        /// Written as the member name string rather than its number.
        /// </summary>
        [JsonProperty("destination_type")]
        [JsonConverter(typeof(StringEnumConverter))]
        DestinationTypeEnum DestinationType { get; set; }

        [JsonProperty("destination_uuid")]
        string DestinationUuid { get; set; }

        [JsonProperty("monitor_id")]
        string MonitorId { get; set; }


        [JsonProperty("system_id")]
        string SystemId { get; set; }
    }
}
