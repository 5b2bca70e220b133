using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Dranetia.Phoenix.Common.Util
{
    /// <summary>
    /// Turns a host name or IP address into an IP address text.
    /// </summary>
    public static class IpResolver
    {
        /// <summary>
        /// The address itself when it is an IP address, else the first address DNS gives for it
        /// (IPv4 first).
        /// </summary>
        /// <exception cref="ArgumentException">The address is empty or cannot be resolved.</exception>
        public static string ResolveToIp(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
                throw new ArgumentException("No address was given.", nameof(address));

            if (IPAddress.TryParse(address, out var ip))
                return ip.ToString();

            try
            {
                var addresses = Dns.GetHostAddresses(address);
                var resolved = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.FirstOrDefault();
                if (resolved != null)
                    return resolved.ToString();
            }
            catch (SocketException ex)
            {
                throw new ArgumentException($"The address '{address}' cannot be resolved.", nameof(address), ex);
            }

            throw new ArgumentException($"The address '{address}' cannot be resolved.", nameof(address));
        }
    }
}
