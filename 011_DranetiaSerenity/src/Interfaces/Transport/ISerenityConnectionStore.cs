/*
 * Adds, removes, disables and re-enables connections to systems described by SystemModel, and
 * hands out the ISerenityClient of a connected site.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Model;

namespace Dranetia.Serenity.Interfaces.Transport
{
    /// <summary>
    /// The connections to every configured system.
    /// </summary>
    public interface ISerenityConnectionStore
    {
        Task<ISerSystem> AddConnection(SystemModel site, bool initializeSystemId = false);

        Task<ISerSystem> AddConnection(SystemModel site, string workstationId, bool initializeSystemId = false);

        void RemoveAllConnections();

        /// <summary>
        /// A connection is removed by its system id string or by its SystemModel;
        /// RemoveAllConnections drops every one.
        /// </summary>
        void RemoveConnection(string serSystemId);

        void RemoveConnection(SystemModel site);

        ISerenityClient GetClient(string siteId);

        IEnumerable<SystemModel> GetConnectedSites();

        List<ISerSystem> GetConnectedSystems();

        void DisableConnection(SystemModel system);

        Task<bool> TryEnableConnection(SystemModel system);
    }
}
