using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A page of devices, read from the "devices" key, with the link for adding a device when the
    /// user may.
    /// </summary>
    internal class SerDevices : SerCollectionBase<SerDevice>
    {
        private const string ADD_DEVICE = "/dranetia/rel/add_device";
        private const string DISCOVERY = "/dranetia/rel/discovery";

        [JsonProperty(PropertyName = "devices")]
        public override List<SerDevice> Items { get; set; }

        [JsonIgnore]
        public string AddDeviceLink => GetLink(ADD_DEVICE).ValueOrDefault;

        [JsonIgnore]
        public string DiscoveryLink => GetLink(DISCOVERY).ValueOrDefault;
    }

    /// <summary>
    /// The resources embedded in a device assignment.
    /// </summary>
    internal class SerDeviceAssignmentEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/data_storage")]
        public SerDataStorage DataStorage { get; set; }
    }

    /// <summary>
    /// The PTZ lock of a camera: who holds it and until when.
    /// </summary>
    public class SerPtzLockState : SerResourceBase
    {
        [JsonProperty(PropertyName = "locked", NullValueHandling = NullValueHandling.Ignore)]
        public bool? Locked { get; set; }

        [JsonProperty(PropertyName = "owner", NullValueHandling = NullValueHandling.Ignore)]
        public string Owner { get; set; }

        [JsonProperty(PropertyName = "expire_time", NullValueHandling = NullValueHandling.Ignore)]
        public string ExpireTime { get; set; }
    }
}
