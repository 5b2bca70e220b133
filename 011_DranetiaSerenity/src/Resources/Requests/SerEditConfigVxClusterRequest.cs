/*
 * Settable body for editing cluster configuration: event limits, availability mode, stream proxy
 * switch, export path with its credentials, and the virtual addresses. The numeric and boolean
 * fields are nullable, so each can be left null; the class has no constructor or logic.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditConfigVxClusterRequest : SerResourceBase
    {
        [JsonProperty(PropertyName = "aggregated_event_limit")]
        public int? AggregatedEventLimit { get; set; }

        [JsonProperty(PropertyName = "availability_mode")]
        public ClusterAvailabilityMode? AvailabilityMode { get; set; }

        [JsonProperty(PropertyName = "mg_transcast")]
        public string MgTranscast { get; set; }

        [JsonProperty(PropertyName = "enable_vxs_stream_proxy")]
        public bool? EnableVxsStreamProxy { get; set; }

        [JsonProperty(PropertyName = "export_path")]
        public string ExportPath { get; set; }

        [JsonProperty(PropertyName = "export_path_enabled")]
        public bool? ExportPathEnabled { get; set; }

        /// <summary>
        /// The export path password and the username below are held as plain strings and go into
        /// the serialized body as given.
        /// </summary>
        [JsonProperty(PropertyName = "export_path_password")]
        public string ExportPathPassword { get; set; }

        [JsonProperty(PropertyName = "export_path_username")]
        public string ExportPathUsername { get; set; }

        [JsonProperty(PropertyName = "local_event_limit")]
        public int? LocalEventLimit { get; set; }

        [JsonProperty(PropertyName = "vxcore_vip")]
        public string VxCoreVIP { get; set; }

        [JsonProperty(PropertyName = "vxmg_vip")]
        public string VxMediaGatewayVIP { get; set; }
    }
}
