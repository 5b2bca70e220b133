/*
 * Holds one run's settings: server address and port, service name, installed and installing
 * versions, log file name, mode flags and credentials. The login view model reads the address,
 * port and service name from it.
 */
using System.Security.Cryptography;
using Shared;

namespace SUPCheck
{
    public class Data
    {
        /// <summary>
        /// The three mode flags start false, so Silent, Install and Uninstall are off until
        /// something sets them.
        /// </summary>
        public Data()
        {
            Silent = false;
            Install = false;
            Uninstall = false;
        }
        public string IpAddress { get; set; }
        public string Port { get; set; }
        public string ServiceName { get; set; } 
        public string InstalledVersion { get; set; }
        public string InstallingVersion { get; set; }
        public string LogFileName { get; set; }
        public bool Silent { get; set; }
        public bool Install { get; set; }
        public bool Uninstall { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
