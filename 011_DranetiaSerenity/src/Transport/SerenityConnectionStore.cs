/*
 * Keeps the live system connections in two hash sets, enabled and disabled, each treating
 * connections with the same IP endpoint as one. A single lock guards both sets, but connection
 * tests are awaited outside it, so methods take the lock only to check or move entries around the
 * test. New connections are tested before they join the enabled set. DisableConnection and
 * TryEnableConnection move an existing connection between the sets without rebuilding it, and
 * removal disposes whatever it takes out. Query methods return copies, so callers can enumerate
 * without holding the lock.
 */
using Dranetia.Phoenix.Common.Diagnostics;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using System;
using System.Net;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// Compares Serenity connections by their IP endpoint.
    /// </summary>
    internal class SerenityConnectionIpComparer : IEqualityComparer<SerenityConnection>
    {
        public bool Equals(SerenityConnection connection1, SerenityConnection connection2)
        {
            // Identity is the resolved endpoint alone, so two site records that name the same
            // address and port differently count as the same connection.
            return connection1.Ip.Equals(connection2.Ip);
        }

        public int GetHashCode(SerenityConnection obj)
        {
            return obj.Ip.GetHashCode();
        }
    }

    /// <summary>
    /// Provides access to Serenity connections.
    /// </summary>
    public class SerenityConnectionStore : ISerenityConnectionStore
    {
        private readonly ISerClientFactory _clientFactory;
        private readonly object _connectionsLock;
        private readonly HashSet<SerenityConnection> _enabledConnections;
        private readonly HashSet<SerenityConnection> _disabledConnections;

        public SerenityConnectionStore(ISerClientFactory clientFactory)
        {
            _connectionsLock = new object();
            _clientFactory = clientFactory;
            _enabledConnections = new HashSet<SerenityConnection>(new SerenityConnectionIpComparer());
            _disabledConnections = new HashSet<SerenityConnection>(new SerenityConnectionIpComparer());
        }

        public Task<ISerSystem> AddConnection(SystemModel site, bool initializeSystemId = false)
        {
            return AddConnection(site, null, initializeSystemId);
        }

        public async Task<ISerSystem> AddConnection(SystemModel site, string workstationId, bool initializeSystemId = false)
        {
            if (site == null)
            {
                throw new ArgumentNullException();
            }

            // Constructing the connection validates the site and resolves its address before the
            // try block, so a failure here throws with nothing to dispose.
            var connection = new SerenityConnection(site, _clientFactory, workstationId);
            try
            {
                lock (_connectionsLock)
                {
                    // Only enabled connections are checked. A duplicate throws inside the try
                    // block, so the new connection is disposed before the exception leaves.
                    if (_enabledConnections.Contains(connection))
                    {
                        throw new ConnectionExistsException(connection);
                    }
                }

                // Awaited outside the lock. A connection that throws here is disposed by the catch
                // block and never stored.
                var system = await connection.TestConnection();

                if (system != null)
                {
                    // When initializeSystemId is set, the caller's SystemModel is updated in place
                    // with the ID the system reported.
                    if (initializeSystemId && !string.Equals(site.SystemId, system.ID))
                    {
                        site.SystemId = system.ID;
                    }

                    lock (_connectionsLock)
                    {
                        _enabledConnections.Add(connection);
                    }
                }
                else
                {
                    // A null system is disposed and returned as null instead of being stored.
                    connection.Dispose();
                }

                return system;
            }
            catch (Exception)
            {
                connection.Dispose();
                throw;
            }
        }

        public void RemoveAllConnections()
        {
            RemoveConnection(conn => true);
        }

        public void RemoveConnection(string serSystemId)
        {
            if (string.IsNullOrEmpty(serSystemId))
            {
                throw new ArgumentNullException();
            }

            // This comparison is ordinal and case-sensitive. Connections whose system was never
            // fetched have no ID and never match.
            RemoveConnection(conn => conn.SerSystem?.ID == serSystemId);
        }

        public void RemoveConnection(SystemModel site)
        {
            if (site == null)
            {
                throw new ArgumentNullException();
            }

            // Resolves the address again to rebuild the endpoint, so removal matches connections
            // the same way the comparer does.
            var ip = SerenityConnection.CheckIPAddressAndTryToLookupIfNotIpFormat(site.Address);
            var ipEndpoint = new IPEndPoint(IPAddress.Parse(ip), site.Port);
            RemoveConnection(conn => conn.Ip.Equals(ipEndpoint));
        }

        /// <summary>
        /// Remove the connection(s) that meet the given criteria (removePredicate condition)
        /// and dispose it.
        /// </summary>
        /// <param name="removePredicate"> A predicate.  Enabled and disabled connections that
        /// match the condition are removed and disposed.</param>
        private void RemoveConnection(Predicate<SerenityConnection> removePredicate)
        {
            lock (_connectionsLock)
            {
                // Disposal happens inside RemoveWhere while the lock is held, so other store
                // methods never see a disposed connection in either set.
                _enabledConnections.RemoveWhere(conn =>
                {
                    var result = removePredicate(conn);
                    if (result)
                    {
                        conn.Dispose();
                    }
                    return result;
                });

                _disabledConnections.RemoveWhere(conn =>
                {
                    var result = removePredicate(conn);
                    if (result)
                    {
                        conn.Dispose();
                    }
                    return result;
                });
            }
        }

        public ISerenityClient GetClient(string siteId)
        {
            lock (_connectionsLock)
            {
                // Looks up by the site's configured SystemId, not by the fetched system's ID, and
                // searches only enabled connections. Returns null when none matches.
                var connection = _enabledConnections.FirstOrDefault(conn => conn.Site.SystemId == siteId);
                return connection?.Client;
            }
        }

        public IEnumerable<SystemModel> GetConnectedSites()
        {
            lock (_connectionsLock)
            {
                // ToArray copies the data inside the lock, so the result stays valid while the
                // sets change.
                return _enabledConnections.Select(conn => conn.Site).ToArray();
            }
        }

        public List<ISerSystem> GetConnectedSystems()
        {
            lock (_connectionsLock)
            {
                return _enabledConnections.Select(conn => conn.SerSystem).ToList<ISerSystem>();
            }
        }

        public void DisableConnection(SystemModel system)
        {
            Verify.NotNull(system, nameof(system));

            lock (_connectionsLock)
            {
                // Disabling an already disabled site does nothing. A site that is in neither set
                // throws below.
                if (_disabledConnections.Any(c => c.Site.MatchesSite(system)))
                {
                    // Already disabled
                    return;
                }

                var connection = _enabledConnections.FirstOrDefault(c => c.Site.MatchesSite(system));
                if (connection == null)
                {
                    throw new InvalidOperationException($"Connection for {system} could not be found.");
                }

                // The connection is moved rather than disposed, so its client is kept for
                // TryEnableConnection to reuse.
                _enabledConnections.Remove(connection);
                _disabledConnections.Add(connection);
            }
        }

        /// <summary>
        /// Try to create a connection to reactivate a disabled host.
        /// </summary>
        /// <param name="system">A disabled SMC system</param>
        /// <returns>True if connection completed successfully; otherwise false.</returns>
        public async Task<bool> TryEnableConnection(SystemModel system)
        {
            SerenityConnection connection;

            lock (_connectionsLock)
            {
                // A system that is not disabled, including one that was never added, counts as
                // already enabled and returns true.
                if (!_disabledConnections.Any(c => c.Site.MatchesSite(system)))
                {
                    return true;
                }

                connection = _disabledConnections.First(c => c.Site.MatchesSite(system));
            }

            // Tested outside the lock. An exception from TestConnection propagates instead of
            // producing false, and the connection stays in the disabled set.
            var result = await connection.TestConnection();

            if (result == null)
            {
                // The connection stays in the disabled set.
                return false;
            }

            lock (_connectionsLock)
            {
                _disabledConnections.Remove(connection);
                _enabledConnections.Add(connection);
            }
            
            return true;
        }

        internal IEnumerable<SerenityConnection> GetConnections()
        {
            lock (_connectionsLock)
            {
                return _enabledConnections.ToList();
            }
        }

        internal IEnumerable<SerenityConnection> GetConnections(IList<string> systemIds)
        {
            // A null or empty filter means no filtering, so every enabled connection is returned.
            if (systemIds == null || systemIds.Count == 0)
            {
                return GetConnections();
            }

            lock (_connectionsLock)
            {
                // Every enabled connection has passed TestConnection with a non-null system, so
                // SerSystem is set here. The ID match is exact and case-sensitive.
                return _enabledConnections.Where(c => systemIds.Contains(c.SerSystem.ID)).ToList();
            }
        }
    }
}
