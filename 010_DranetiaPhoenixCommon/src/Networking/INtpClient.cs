using System;
using System.Net;

namespace Dranetia.Phoenix.Common.Networking
{
    /// <summary>
    /// Represents the contract for NTP client and communication.
    /// </summary>
    public interface INtpClient
    {
        /// <summary>
        /// Requests the network time from the specified NTP Server.
        /// </summary>
        /// <returns><see cref="DateTime"/> instance represents the time at NTP server.</returns>
        DateTime GetNetworkTime(IPAddress ntpAddress);
    }
}
