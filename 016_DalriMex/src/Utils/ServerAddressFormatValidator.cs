/*
 * Accepts a non-empty address that is either an IPv4 or IPv6 literal or a dotted host name.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace DalriMex.Utils
{
    public static class ServerAddressFormatValidator
    {
        /// <summary>
        /// Labels are letters and digits joined by single inner hyphens. For example, my-host.local
        /// matches, while a--b, -host, host. and host_1 do not.
        /// </summary>
        private static readonly Regex _hostNameRegex = new Regex(@"^([a-zA-Z0-9]+(-[a-zA-Z0-9]+)*)(\.([a-zA-Z0-9]+(-[a-zA-Z0-9]+)*))*$");

        public static bool IsValid(string address)
        {
            return !String.IsNullOrEmpty(address) && (IPAddress.TryParse(address, out _) || _hostNameRegex.IsMatch(address));
        }
    }
}
