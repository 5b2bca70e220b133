/*
 * Describes one place to search for devices: a driver type, a host and port with credentials, and
 * an IP address range, serialized as a snake_case JSON object. SerDiscovery sends a list of these
 * in a SerDiscoveryRequest's search_at entry.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    public class SerDeviceSearch
    {
        [JsonProperty("driver_type")]
        public string DriverType
        {
            get;
            set;
        }

        [JsonProperty("host")]
        public string Host
        {
            get;
            set;
        }

        [JsonProperty("password")]
        public string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Not nullable, so an unset port holds 0 rather than being absent.
        /// </summary>
        [JsonProperty("port")]
        public int Port
        {
            get;
            set;
        }

        [JsonProperty("username")]
        public string Username
        {
            get;
            set;
        }

        [JsonProperty("ip_start_address")]
        public string IpStartAddress
        {
            get;
            set;
        }

        [JsonProperty("ip_end_address")]
        public string IpEndAddress
        {
            get;
            set;
        }
    }
}
