/*
 * Streaming transports mapped by AdvStringEnumConverter to strings such as mjpeg-pull and
 * rtsp/rtp/wss.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Utils;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(AdvStringEnumConverter), 3)]
    public enum StreamProtocol
    {
        [EnumMember(Value = "mjpeg-pull")]
        MJPEG,
        [EnumMember(Value = "rtsp/rtp")]
        RTSP,
        [EnumMember(Value = "rtsp/rtp/wss")]
        WSS,
        /// <summary>
        /// Unknown has no EnumMember string.
        /// </summary>
        Unknown
    }
}
