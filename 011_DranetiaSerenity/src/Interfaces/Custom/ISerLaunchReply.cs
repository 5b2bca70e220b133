/*
 * Reply to a launch request, tied to it by request_id, carrying a common header, a status written
 * as its enum name, and the destination it concerns.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Interfaces.Custom
{
    public interface ISerLaunchReply
    {

        [JsonProperty("common_header")]
        ISerCommonHeader CommonHeader { get; set; }

        [JsonProperty("status")]
        [JsonConverter(typeof(StringEnumConverter))]
        LaunchReplyStatus Status { get; set; }

        [JsonProperty("request_id")]
        string RequestId { get; set; }

        [JsonProperty("destination")]
        ISerDestination Destination { get; set; }
    }
}
