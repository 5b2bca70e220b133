// Stand-in for the video server SDK VxSdkNet (not served): a device held by the in-memory server.
using Newtonsoft.Json;

namespace VxSdkNet
{
    public class Device
    {
        public enum Types
        {
            External
        }

        [JsonProperty] public string Id { get; internal set; }
        [JsonProperty] public string Name { get; internal set; }
        [JsonProperty] public string Ip { get; internal set; }
        /// <summary>Setting it changes the device on the server.</summary>
        [JsonProperty] public int Port { get; set; }
        [JsonProperty] public Types Type { get; internal set; }
        [JsonProperty] public DataSource.States State { get; internal set; }
    }
}

namespace VxSdkNet
{
    public class NewDevice
    {
        public string Name { get; set; }
        public string Model { get; set; }
        public string Version { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public Device.Types Type { get; set; }
        /// <summary>A device added with this set is online at once.</summary>
        public bool ShouldAutoCommission { get; set; }
    }
}
