/*
 * Cluster configuration: availability mode, node list, core and media gateway virtual IPs, node
 * license limit, status, and an export path with its own credentials. SetNewConfig takes host and
 * vxdb node lists plus the virtual IPs, and AddNewNodes adds hosts and vxdb nodes; both return a
 * ConfigResponse. ValidateNetworkStoragePath makes username and password optional by defaulting
 * them to null. SaveConfigAsync returns a SerenityResponse, and the cluster also exposes its LDAP
 * and time configurations.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigVxCluster : IModifiableResource, ISerResourceBase
    {
        ClusterAvailabilityMode? AvailabilityMode { get; set; }

        string MgTranscast { get; set; }

        bool? EnableVxsStreamProxy { get; set; }

        string ExportPath { get; set; }

        bool? ExportPathEnabled { get; set; }

        string ExportPathPassword { get; set; }

        string ExportPathUsername { get; set; }

        int? NodeLicenseLimit { get; set; }

        IList<ISerConfigVxNode> Nodes { get; set; }

        VxConfigStatus Status { get; set; }

        string VxCoreVIP { get; set; }

        string VxMediaGatewayVIP { get; set; }

        Task<ISerConfigLdap> GetLdapConfigAsync();

        Task<ISerConfigTime> GetConfigTimeAsync();

        Task<ConfigResponse> SetNewConfig(
            ClusterAvailabilityMode availabilityMode, IList<string> hosts,
            IList<string> vxdbNodes, string mgTranscast,
            string vxCoreVIP, string vxMediaGatewayVIP);

        Task<ConfigResponse> AddNewNodes(IList<string> nodes, IList<string> vxdb);

        Task<bool> ValidateNetworkStoragePath(string path, string username = null, string password = null);

        Task<SerenityResponse> SaveConfigAsync();
    }
}
