/*
 * Builds a relay output edit body by copying the name, enabled flag and description from a
 * SerRelayOutput. The properties stay settable for changes before serialization, and a null relay
 * output throws when it is read.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditRelayConfigRequest
    {
        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        public SerEditRelayConfigRequest(SerRelayOutput relayOutput)
        {
            Name = relayOutput.Name;
            Enabled = relayOutput.Enabled;
            Description = relayOutput.Description;
        }
    }
}
