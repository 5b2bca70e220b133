/*
 * Request body that asks the server to replace a device with another one, named by the replacement
 * device ID and tagged with the DeviceReplacementRequest type.
 */
using Newtonsoft.Json;
using System;

namespace Dranetia.Serenity.Resources
{
    internal class SerDeviceReplacementRequest : SerResourceBase
    {
        public SerDeviceReplacementRequest(string replacementDeviceId)
        {
            Type = "DeviceReplacementRequest";
            ReplacementDeviceId = replacementDeviceId;
        }

        [JsonProperty("replacement_device_id")]
        public string ReplacementDeviceId { get; set; }
    }
}
