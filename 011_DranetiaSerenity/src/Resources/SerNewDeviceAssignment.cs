/*
 * Request body that assigns one device, optionally with a list of data source IDs and a volume
 * group.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    public class SerNewDeviceAssignment : SerResourceBase, ISerNewDeviceAssignment
    {
        /// <summary>
        /// Only Type and DeviceId are set, so DataSourceIDs and VolumeGroupId stay null until a
        /// caller fills them in.
        /// </summary>
        public SerNewDeviceAssignment(string deviceId)
        {
            Type = "NewDeviceAssignment";
            DeviceId = deviceId;
        }

        [JsonProperty(PropertyName = "device_id")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "data_source_ids")]
        public List<string> DataSourceIDs { get; set; }

        [JsonProperty(PropertyName = "volume_group_id")]
        public string VolumeGroupId { get; set; }
    }

}
