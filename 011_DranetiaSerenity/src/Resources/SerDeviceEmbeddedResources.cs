/*
 * Binds resources that a device response embeds. Newtonsoft.Json binds each resource from a
 * relation-path key. A property stays null when the response does not contain its key.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Resources
{
    internal class SerDeviceEmbeddedResources
    {
        #region Properties

        [JsonProperty(PropertyName = "/dranetia/rel/data_sources")]
        public SerDataSources DataSources { get; set; }
        
        [JsonProperty(PropertyName = "/dranetia/rel/alarm_inputs")]
        public SerAlarmInputs AlarmInputs { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/relay_outputs")]
        public SerRelayOutputs RelayOutputs { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/access_points")]
        public SerAccessPoints AccessPoints { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/license")]
        public SerLicense License { get; set; }

        #endregion // Properties
    }
}
