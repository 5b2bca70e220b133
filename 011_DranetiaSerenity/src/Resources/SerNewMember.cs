/*
 * Body for creating a member: user name, password, host, bandwidth, port and RTSP capability
 * serialize under snake_case keys, and SerMembers.CreateNewMember posts it.
 * RtspCapabilityToStringConverter maps a streaming protocol type to a capability string through a
 * static table and returns null for unmapped types.
 */
using System.Collections.Generic;
using Dranetia.Phoenix.Interfaces.Streaming;

namespace Dranetia.Serenity.Resources
{
    using Interfaces;

    using Newtonsoft.Json;

    internal class SerNewMember : SerResourceBase, ISerNewMember
    {
        #region Construction
        public SerNewMember()
        {
        }
        #endregion

        #region ISerNewMember
        /// <inheritdoc/>
        [JsonProperty(PropertyName = "username")]
        public string UserName { get; set; }

        /// <inheritdoc/>
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <inheritdoc/>
        [JsonProperty(PropertyName = "host")]
        public string Host { get; set; }

        /// <inheritdoc/>
        [JsonProperty(PropertyName = "bandwidth")]
        public int Bandwidth { get; set; }


        /// <inheritdoc/>
        [JsonProperty(PropertyName = "port")]
        public int Port { get; set; }

        /// <inheritdoc/>
        [JsonProperty(PropertyName = "rtsp_capability")]
        public string RtspCapability { get; set; }

        /// <summary>
        /// Looks the type up in the static map. For example, RTSP_MULTICAST gives
        /// "tcp|udp|multicast", and a type not in the map gives null. The result is not stored, so
        /// callers assign it to RtspCapability themselves.
        /// </summary>
        public string RtspCapabilityToStringConverter(ProtocolType protocolType)
        {
            if (_protocolCapabilityToRtspMap.ContainsKey(protocolType))
            {
                return _protocolCapabilityToRtspMap[protocolType];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Each entry gives the capability string for one protocol: "tcp", "tcp|udp" and
        /// "tcp|udp|multicast".
        /// </summary>
        private static readonly Dictionary<ProtocolType, string> _protocolCapabilityToRtspMap = new Dictionary<ProtocolType, string>()
        {
            {ProtocolType.RTSP_TCP, "tcp"},
            {ProtocolType.RTSP_UDP, "tcp|udp"},                
            {ProtocolType.RTSP_MULTICAST, "tcp|udp|multicast"}            
        };

        #endregion ISerNewMember
    }
}
