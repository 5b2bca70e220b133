using ClusterAvailabilityMode = Dranetia.Serenity.Enums.ClusterAvailabilityMode;
using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A Cluster Resource build by the Edit link.
    /// </summary>
    public class SerNewConfigVxCluster : SerResourceBase, ISerNewConfigVxCluster
    {
        /// <summary>
        /// The type tag tells the server that this body configures a cluster rather than nodes.
        /// </summary>
        public SerNewConfigVxCluster()
        {
            Type = "Config.NewVxCluster";
        }
        /// <summary>
        /// The fields that can be set as part of the POST method.
        /// </summary>
        public class Fields
        {
            /// <summary>
            /// These constants are the JSON names used on the properties below. Renaming one
            /// changes the wire format of both the property and any caller that builds field lists
            /// from them.
            /// </summary>
            public const string AvailabilityMode = "availability_mode";
            public const string Hosts = "hosts";
            public const string DatabaseHosts = "database_hosts";
            public const string MgTranscast = "mg_transcast";
            public const string VxCoreVIP = "vxcore_vip";
            public const string VxMediaGatewayVIP = "vxmg_vip";
        }
        /// <summary>
        /// Cluster Availability Mode
        /// </summary>
        [JsonProperty(PropertyName = Fields.AvailabilityMode)]
        public ClusterAvailabilityMode? AvailabilityMode { get; set; }
        /// <summary>
        /// Hosts
        /// </summary>
        [JsonProperty(PropertyName = Fields.Hosts)]
        public IList<string> Hosts { get; set; }
        /// <summary>
        /// Database Hosts
        /// </summary>
        [JsonProperty(PropertyName = Fields.DatabaseHosts)]
        public IList<string> DatabaseHosts { get; set; }
        /// <summary>
        /// Mg Transcast
        /// </summary>
        [JsonProperty(PropertyName = Fields.MgTranscast)]
        public string MgTranscast { get; set; }
        /// <summary>
        /// VxCore VIP
        /// </summary>
        [JsonProperty(PropertyName = Fields.VxCoreVIP)]
        public string VxCoreVIP { get; set; }
        /// <summary>
        /// VxMg VIP
        /// </summary>
        [JsonProperty(PropertyName = Fields.VxMediaGatewayVIP)]
        public string VxMediaGatewayVIP { get; set; }
    }
}
