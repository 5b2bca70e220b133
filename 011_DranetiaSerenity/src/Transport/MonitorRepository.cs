using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// Repository for display monitors on each connection; Refresh also caches the merged result in
    /// Resources.
    /// </summary>
    class MonitorRepository : ResourceRepository<ISerMonitor>, IMonitorRepository
    {
        public MonitorRepository(SerenityConnectionStore connectionStore) : base(connectionStore)
        {
        }

        /// <summary>
        /// Refreshes the Monitors from all connections
        /// </summary>
        /// <param name="cancelToken">Cancel token</param>
        /// <returns>Observable result with monitors</returns>
        public override ObservableResult<ISerMonitor> Refresh(CancellationToken cancelToken)
        {
            // This is a dictionary to keep track of the total number of results per connection
            var totalResultsPerConnection = new Dictionary<System.Net.IPEndPoint, int>();

            // Create the subject to return records as they are found, and then wait to continue until all requests are completed
            var subject = new System.Reactive.Subjects.ReplaySubject<PageData<ISerMonitor>>();
            IEnumerable<Task<IList<ISerMonitor>>> tasks = ConnectionStore.GetConnections()
                        .Select(connection =>
                        {
                            var monitorManager = connection.SerSystem.MonitorManager;
                            // Assigning the PageLoaded handler replaces any handler set by an
                            // earlier Refresh, so only the latest subject and token receive pages.
                            monitorManager.Monitors.PageLoaded = page =>
                            {
                                PerPageAction(page, totalResultsPerConnection, connection, subject, cancelToken);
                            };

                            return monitorManager.Monitors.LoadAsync();
                        });

            // Set the monitors property when all operations are finished
            var result = new ObservableResult<ISerMonitor>(subject, tasks, results =>
            {
                // Runs once all loads finish, so Resources is never a partial set.
                Resources = results;
            });

            RequestResult = result;
            return result;
        }

        /// <summary>
        /// Gets the monitor by id
        /// </summary>
        /// <param name="monitorId">The monitor's guid that's found in the database</param>
        /// <returns>monitor with the given GUID.  If it doesn't exists, null</returns>
        public Task<ISerMonitor> GetMonitorByIdAsync(string systemId, string monitorId)
        {
            // Errors from resolving the system, including First on an empty store, are logged and
            // become a null monitor.
            try
            {
                // A null systemId picks the first connection rather than searching them all.
                var serSystem = GetSerSystem(systemId);

                return serSystem.MonitorManager.GetMonitorByIdAsync(monitorId);
            }
            catch (Exception ex)
            {
                Log.InfoException(ex);
            }

            // Reached only after an exception; a faulted task returned by the lookup itself is not
            // caught here.
            return Task.FromResult<ISerMonitor>(null);
        }

        /// <summary>
        /// Gets the monitor with the given monitor number from the given system.
        /// </summary>
        /// <param name="monitorNumber">The POS Monitor Number from Phoenix MVC</param>
        /// <returns>The monitor with the given number, or null.</returns>
        public async Task<ISerMonitor> GetMonitorByNumberAsync(string systemId, int monitorNumber)
        {
            ISerMonitor serMonitor = null;
            try
            {
                var serSystem = GetSerSystem(systemId);


                // A null system means the id matched nothing, and the result stays null.
                if (serSystem != null)
                {
                    serMonitor = await serSystem.MonitorManager.GetMonitorByNumberAsync(monitorNumber);
                }

            }
            catch (Exception ex)
            {
                Log.InfoException(ex);
            }

            return serMonitor;
        }

        /// <summary>
        /// Gets the monitor with the given monitor number from all connections.
        /// </summary>
        /// <param name="monitorNumber">The POS Monitor Number from Phoenix MVC</param>
        /// <returns>An IList<ISerMonitor> of monitors.</returns>
        public async Task<IList<ISerMonitor>> GetMonitorsAsync(int monitorNumber)
        {
            var connections = ConnectionStore.GetConnections();
            var tasks = connections.Select(connection => connection.SerSystem.MonitorManager.GetMonitorByNumberAsync(monitorNumber)).ToList();

            // Waits for all lookups; one faulted lookup makes this await throw.
            await Task.WhenAll(tasks);

            IList<ISerMonitor> monitors = new List<ISerMonitor>();
            foreach (var task in tasks)
            {
                // Systems with no monitor of that number return null, and those are skipped.
                if (task.Result != null)
                {
                    monitors.Add(task.Result);
                }
            }

            return monitors;
        }



        /// <summary>
        /// Creates a monitor on the given system.
        /// </summary>
        public Task<bool> CreateMonitor(ISerSystemInternal serSystem, string deviceId, int monitorNumber, string monitorName = "", CellLayout layout = CellLayout.TwoByTwo)
        {
            // A missing system becomes a false result, never an exception.
            if (serSystem == null)
                return Task.FromResult(false);

            return serSystem.MonitorManager.CreateMonitor(deviceId, monitorNumber, monitorName, layout);
        }

        private ISerSystemInternal GetSerSystem(string systemId)
        {
            var connections = ConnectionStore.GetConnections();
            // With a null id this throws when there are no connections, because First needs at
            // least one element.
            return systemId != null ? GetSystemFromId(systemId) : connections.First().SerSystem;
        }
    }
}
