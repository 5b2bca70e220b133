/*
 * Models one alarm input resource and the device it belongs to. The device is read from the
 * embedded resources when the request carried EmbedParams, or else fetched by following the device
 * link on demand.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerAlarmInput
        : Custom.ModifiableResource, ISerAlarmInput
    {
        internal static class LinkKeys
        {
            public const string DEVICE = "/dranetia/rel/device";
        }

        /// <summary>
        /// Built once and shared by all instances: a single "embed" entry that asks the server to
        /// embed the device link.
        /// </summary>
        internal static readonly Dictionary<string, string> EmbedParams = new Dictionary<string, string>
        {
            { "embed", SerEmbedParamsHelper.ToEmbedParameter(SerEmbedParamsHelper.Embed(SerEmbedParamsHelper.NewBuilder(), LinkKeys.DEVICE)) }
        };

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "state")]
        public AlarmState State { get; set; }

        [JsonProperty(PropertyName = "type")]
        public AlarmInputType AlarmType { get; set; }

        [JsonIgnore]
        public ISerDevice EmbeddedDevice
        {
            get
            {
                // TryGetValue leaves resource null when nothing is embedded under the device key,
                // and the as cast also gives null for a resource that is not a device.
                Embedded.TryGetValue(LinkKeys.DEVICE, out var resource);
                return resource as ISerDevice;
            }
        }

        public async Task<ISerDevice> GetDeviceAsync()
        {
            var result = await ActOnOptionalLinkAsync(LinkKeys.DEVICE, link => { return Client.GetSerenityResourceAsync<SerDevice>(link); });
            return result.ValueOrDefault;
        }

        protected override object GetEditResource()
        {
            // Only description, name and type go into the edit payload, so id and state are never
            // sent. The anonymous property names already match the JSON names.
            return new { description = Description, name = Name, type = AlarmType };
        }
    }
}
