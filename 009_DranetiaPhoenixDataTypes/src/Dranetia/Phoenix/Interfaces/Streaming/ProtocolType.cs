using System;

namespace Dranetia.Phoenix.Interfaces.Streaming
{
    /// <summary>
    /// Transports a streaming member can serve, as flags. The RTSP_* values are the transport sets
    /// that an RTSP capability allows, so that "tcp|udp" read from a server gives back RTSP_UDP.
    /// </summary>
    [Flags]
    public enum ProtocolType
    {
        None = 0,
        TCP = 1,
        UDP = 2,
        Multicast = 4,
        RTSP_TCP = TCP,
        RTSP_UDP = TCP | UDP,
        RTSP_MULTICAST = TCP | UDP | Multicast,
    }
}
