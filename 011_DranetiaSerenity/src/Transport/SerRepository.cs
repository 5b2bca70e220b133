/*
 * Spreads queries and commands across every connection in a shared SerenityConnectionStore and
 * merges the per-connection answers into one list, one boolean or one observable stream of pages.
 * The constructor builds sub-repositories that all share the same store, and the data source
 * repository also gets the tag repository. Relay outputs and data storages are cached as
 * ObservableResult objects, and ClearData discards them along with the sub-repositories' data.
 * System-specific calls find a system by its ID through GetSystemFromId and then delegate to it.
 */
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Transport
{
    public class SerRepository : ISerRepository
    {
        /// <summary>
        /// Connections are read again from this store on every call, so a connection added later
        /// takes part in the next fan-out.
        /// </summary>
        private readonly SerenityConnectionStore _connectionStore;

        public SerRepository(SerenityConnectionStore connectionStore)
        {
            _connectionStore = connectionStore;
            // Starts as an empty sequence rather than null, so callers can read it before any
            // refresh has completed.
            LastRelayOutputRequestResults = Enumerable.Empty<ISerRelayOutput>();
            Tags = new TagRepository(_connectionStore);
            // Tags must be assigned before this line because DataSourceRepository receives it.
            DataSources = new DataSourceRepository(_connectionStore, Tags);
            Devices = new DeviceRepository(_connectionStore);
            Bookmarks = new BookmarkRepository(_connectionStore);
            Monitors = new MonitorRepository(_connectionStore);
            Events = new EventRepository(_connectionStore);
            Drawings = new DrawingRepository(_connectionStore);
        }

        public Interfaces.Transport.ISerenityConnectionStore ConnectionStore => _connectionStore;

        /// <summary>
        /// Replaced asynchronously when a RefreshRelayOutputs task completes, and reset to empty by
        /// ClearData.
        /// </summary>
        public IEnumerable<ISerRelayOutput> LastRelayOutputRequestResults { get; private set; }

        public IDataSourceRepository DataSources { get; }

        public ITagRepository Tags { get; }

        public IDeviceRepository Devices { get; }

        public IBookmarkRepository Bookmarks { get; }

        public IMonitorRepository Monitors { get; }

        public IEventRepository Events { get; }

        public IDrawingRepository Drawings { get; }

        /// <summary>
        /// Holds the latest RefreshRelayOutputs result; it is null until the first call and again
        /// after ClearData.
        /// </summary>
        private ObservableResult<ISerRelayOutput> RelayOutputsRequestResult { get; set; }

        /// <summary>
        /// Only GetAllDataStoragesAsync fills this; GetDataStoragesAsync never stores its result
        /// here.
        /// </summary>
        private ObservableResult<ISerDataStorage> DataStoragesRequestResult { get; set; }

        public ObservableResult<ISerRelayOutput> GetAllRelayOutputsAsync()
        {
            // While a cached result exists, repeated calls share one set of requests instead of
            // querying every connection again.
            return RelayOutputsRequestResult ?? RefreshRelayOutputs();
        }

        public ObservableResult<ISerRelayOutput> RefreshRelayOutputs()
        {
            // Shared by every connection's page callback so that PerPageAction can combine the
            // totals reported by each connection.
            Dictionary<IPEndPoint, int> totalResultsPerConnection = new Dictionary<IPEndPoint, int>();

            // A replay subject sends every page already emitted to subscribers that attach later.
            var observableSubject = new System.Reactive.Subjects.ReplaySubject<PageData<ISerRelayOutput>>();

            // Select is lazy, so each connection's request is made when this sequence is
            // enumerated. Each page a connection receives is passed through PerPageAction into the
            // shared subject.
            IEnumerable<Task<IList<ISerRelayOutput>>> resultTasks = _connectionStore.GetConnections().Select(connection =>
                    connection.SerSystem.GetAllRelayOutputsAsync(true, pageData =>
                        PerPageAction(pageData, totalResultsPerConnection, connection, observableSubject)));

            ObservableResult<ISerRelayOutput> result = new ObservableResult<ISerRelayOutput>(observableSubject, resultTasks);
            // This assignment happens after the combined task finishes, so right after this method
            // returns the property can still hold the previous results.
            result.Task.ContinueWith(t => LastRelayOutputRequestResults = t.Result);
            // The result is cached before returning so that the next GetAllRelayOutputsAsync call
            // reuses it.
            RelayOutputsRequestResult = result;

            return result;
        }

        public ObservableResult<ISerDataStorage> GetAllDataStoragesAsync(bool includeEdge = false, bool restrictAggregatedDevices = false)
        {
            // The cache ignores the arguments: once filled, later calls return the first result
            // even when they pass different includeEdge or restrictAggregatedDevices values, until
            // ClearData runs.
            return DataStoragesRequestResult ?? (DataStoragesRequestResult = GetDataStoragesAsync(includeEdge: includeEdge, restrictAggregatedDevices: restrictAggregatedDevices));
        }

        public ObservableResult<ISerDataStorage> GetDataStoragesAsync(string dataStorageId = null, bool includeEdge = false, bool restrictAggregatedDevices = false)
        {
            Dictionary<IPEndPoint, int> totalResultsPerConnection = new Dictionary<IPEndPoint, int>();

            var observableSubject = new System.Reactive.Subjects.ReplaySubject<PageData<ISerDataStorage>>();

            IEnumerable<Task<IList<ISerDataStorage>>> resultTasks = _connectionStore.GetConnections().Select(connection =>
                    connection.SerSystem.GetDataStoragesAsync(dataStorageId, includeEdge, restrictAggregatedDevices).ContinueWith((task) =>
                    {
                        // Each connection returns all of its storages at once, so the list becomes
                        // a single page with both counts set to its size. For example, 12 storages
                        // give PageData(list, 12, 12, null).
                        var resultPage = new PageData<ISerDataStorage>(task.Result, task.Result.Count, task.Result.Count, null);
                        PerPageAction(resultPage, totalResultsPerConnection, connection, observableSubject);
                        // Returning the list unchanged lets the combined task still produce each
                        // connection's list.
                        return task.Result;
                    }));


            // Nothing is cached here, so each call issues new requests to every connection.
            return new ObservableResult<ISerDataStorage>(observableSubject, resultTasks);
        }

        public async Task<List<ISerExport>> GetExportsAsync(bool trash = false)
        {
            var currentConnections = _connectionStore.GetConnections();
            // Data sources are loaded first because each system's export query receives the full
            // list.
            var datasources = await DataSources.GetAllDataSourcesAsync();

            var tasks = currentConnections.Select((connection) =>
                connection.SerSystem.GetExportsAsync(datasources, trash: trash));

            // The connections are queried concurrently and their lists are joined in connection
            // order. A failure on any connection faults the whole call.
            return (await Task.WhenAll(tasks.ToList())).SelectMany((result) => result).ToList();
        }

        public async Task<ISerExports> GetExportGlobalProperties(string systemId)
        {
            // A blank ID throws, while an ID that matches no system returns null.
            if (string.IsNullOrWhiteSpace(systemId))
            {
                throw new ArgumentNullException(nameof(systemId));
            }

            var system = GetSystemFromId(systemId);
            if (system == null)
            {
                return null;
            }

            return await system.GetExportsAsync();
        }

        public async Task<ISerExportEstimate> GetExportEstimateAsync(ISerEstimateExportRequest estimateExportRequest, string systemId)
        {
            if (estimateExportRequest == null)
            {
                throw new ArgumentNullException(nameof(estimateExportRequest));
            }

            // systemId is not checked here, so an ID that matches no system simply yields null.
            var system = GetSystemFromId(systemId);
            if (system == null)
            {
                return null;
            }

            return await system.GetExportEstimateAsync(estimateExportRequest);
        }

        public string GetAuthToken(string systemId)
        {
            if (string.IsNullOrWhiteSpace(systemId))
            {
                throw new ArgumentNullException(nameof(systemId));
            }

            var system = GetSystemFromId(systemId);
            // Returns null when no system has this ID.
            return system?.SerAuthToken;
        }

        public Task<bool> HasAddClientEventPermission(string systemId)
        {
            // DoSystemSpecificAction throws on a blank ID; an unknown system yields false.
            return DoSystemSpecificAction(systemId, (system) => system == null ? Task.FromResult(false) : system.EventManager.HasAddClientEventPermission());
        }
        public async Task<bool> HasAddExportPermission(string systemId = null)
        {
            // A null ID asks every connection. An empty or blank string still goes to
            // DoSystemSpecificAction and throws.
            if (systemId != null)
            {
                return await DoSystemSpecificAction(systemId, (system) => system == null ? Task.FromResult(false) : system.HasAddExportPermission());
            }
            else
            {
                var currentConnections = _connectionStore.GetConnections().ToList();

                var tasks = currentConnections.Select((connection) => connection.SerSystem.HasAddExportPermission());

                var permissions = await Task.WhenAll(tasks);

                // True if any system grants the permission; with no connections, Any over an empty
                // array gives false.
                return permissions.Any((r) => r);
            }
        }

        public async Task<bool> HasAddExportToPermission(string systemId = null)
        {
            if (systemId != null)
            {
                return await DoSystemSpecificAction(systemId, (system) => system == null ? Task.FromResult(false) : system.HasAddExportToPermission());
            }
            else
            {
                var currentConnections = _connectionStore.GetConnections().ToList();

                var tasks = currentConnections.Select((connection) => connection.SerSystem.HasAddExportToPermission());

                var permissions = await Task.WhenAll(tasks);

                return permissions.Any((r) => r);
            }
        }

        public async Task<bool> HasAddEstimateExportRequestPermissionAsync(string systemId = null)
        {
            if (systemId != null)
            {
                return await DoSystemSpecificAction(systemId, (system) => system == null ? Task.FromResult(false) : system.HasAddEstimateExportRequestPermissionAsync());
            }
            else
            {
                var currentConnections = _connectionStore.GetConnections().ToList();

                var tasks = currentConnections.Select((connection) => connection.SerSystem.HasAddEstimateExportRequestPermissionAsync());

                var permissions = await Task.WhenAll(tasks);

                return permissions.Any((r) => r);
            }
        }

        public async Task<bool> HasCollabTabPermission(string systemId = null)
        {
            if (systemId != null)
            {
                // Same pattern as the other permission checks: the null-conditional call with ??
                // returns false when the system is not found.
                return await DoSystemSpecificAction(systemId, (system) => system?.HasCollabTabPermission() ?? Task.FromResult(false));
            }
            else
            {
                var currentConnections = _connectionStore.GetConnections().ToList();
                var tasks = currentConnections.Select((connection) => connection.SerSystem.HasCollabTabPermission());
                var permissions = await Task.WhenAll(tasks);

                return permissions.Any((r) => r);
            }
        }

        public bool HasManageViewsPermission(string systemId = null)
        {
            bool hasPermission;
            if (systemId != null)
            {
                var system = GetSystemFromId(systemId);
                // Reads a synchronous property, so nothing is awaited here, unlike the export
                // permission checks.
                hasPermission = system?.HasManageViewsPermission ?? false;
            }
            else
            {
                var currentConnections = _connectionStore.GetConnections().ToList();
                var permissions = currentConnections.Select((connection) => connection.SerSystem.HasManageViewsPermission);
                // Any stops at the first true value, so the properties of later connections are
                // not read.
                hasPermission = permissions.Any((r) => r);
            }

            return hasPermission;
        }

        public bool HasPlaybackPermission(string systemId = null)
        {
            bool hasPermission;
            if (systemId != null)
            {
                var system = GetSystemFromId(systemId);

                hasPermission = system?.HasPlaybackPermission ?? false;
            }
            else
            {
                var currentConnections = _connectionStore.GetConnections();

                // With no connections, this yields false.
                hasPermission = currentConnections.Select(con => con.SerSystem.HasPlaybackPermission).Any(p => p);
            }

            return hasPermission;
        }

        public async Task<List<ISerMember>> GetMembersAsync()
        {
            var currentConnections = _connectionStore.GetConnections();

            var tasks = currentConnections.Select((connection) =>
                connection.SerSystem.GetMembersAsync());

            // Members from all systems are joined as they are, so the same member reported by two
            // systems appears twice.
            return (await Task.WhenAll(tasks.ToList())).SelectMany((result) => result).ToList();
        }

        /// <inheritdoc/>
        public ISerSystem GetSystem(SystemModel systemModel)
        {
            var ipAddress = systemModel.Address;
            var port = systemModel.Port;

            // A connection matches when its site address equals the model's address ignoring case
            // and its port is the same. The first match wins; with no match the result is null.
            return _connectionStore.GetConnections().ToList().Where((con) => string.Equals(ipAddress, con.Site.Address, StringComparison.CurrentCultureIgnoreCase) && port == con.Site.Port).Select(con => con.SerSystem).FirstOrDefault();
        }

        /// <inheritdoc/>
        public ISerSystem GetSystem(string systemId)
        {
            return GetSystemFromId(systemId);
        }

        public Task<AddExportResultType> AddExport(ISerNewExport newExport)
        {
            // A null newExport gives a null SystemId, which makes DoSystemSpecificAction throw
            // ArgumentNullException for systemId.
            return DoSystemSpecificAction(newExport?.SystemId, (system) => system == null ? Task.FromResult(AddExportResultType.FAILURE_SYSTEM_NOT_FOUND) : system.AddExport(newExport));
        }

        public Task<AddExportResultType> AddExport(ISerNewExportTo newExportTo)
        {
            return DoSystemSpecificAction(newExportTo?.SystemId, (system) => system == null ? Task.FromResult(AddExportResultType.FAILURE_SYSTEM_NOT_FOUND) : system.AddExport(newExportTo));
        }

        /// <summary>
        /// Throws for a null or blank ID; otherwise it passes the found system, or null, to func,
        /// so every func must handle null itself.
        /// </summary>
        private Task<T> DoSystemSpecificAction<T>(string systemId, Func<ISerSystemInternal, Task<T>> func)
        {
            if (string.IsNullOrWhiteSpace(systemId))
            {
                throw new ArgumentNullException(nameof(systemId));
            }

            var system = GetSystemFromId(systemId);
            return func(system);
        }

        public void ClearData()
        {
            // Dropping both cached results makes the next GetAll call query every connection
            // again.
            LastRelayOutputRequestResults = Enumerable.Empty<ISerRelayOutput>();
            DataStoragesRequestResult = null;
            RelayOutputsRequestResult = null;

            Tags.ClearData();
            Devices.ClearData();
            Bookmarks.ClearData();
            Monitors.ClearData();
            Events.ClearData();
            DataSources.ClearData();
        }

        /// <summary>
        /// Records each connection's first non-null TotalItems, keyed by its IP, and later pages
        /// from that connection never overwrite it. The page's TotalItems is then replaced with the
        /// sum over the connections seen so far. For example, if A reports 40 and then B reports
        /// 25, A's page shows 40, B's page shows 65 and A's next page shows 65. Connections that
        /// share an IP are counted once. The method always returns true.
        /// </summary>
        private static bool PerPageAction<T>(PageData<T> pageData, Dictionary<IPEndPoint, int> totalResultsPerConnection, SerenityConnection connection, System.Reactive.Subjects.ISubject<PageData<T>> subject)
        {
            if (pageData.TotalItems != null && !totalResultsPerConnection.TryGetValue(connection.Ip, out _))
            {
                totalResultsPerConnection.Add(connection.Ip, pageData.TotalItems.Value);
            }

            pageData.TotalItems = totalResultsPerConnection.Values.Sum();
            subject.OnNext(pageData);

            return true;
        }

        private ISerSystemInternal GetSystemFromId(string systemId)
        {
            // Takes a snapshot of the connections and returns the first system whose ID matches
            // ignoring case, or null if none matches.
            return _connectionStore.GetConnections().ToList()
                .Select(conn => conn.SerSystem)
                .FirstOrDefault(sys => string.Equals(systemId, sys.ID, StringComparison.CurrentCultureIgnoreCase));
        }

        public async Task<IList<ISerTag>> GetAllFolderTags()
        {
            var currentConnections = _connectionStore.GetConnections();

            var tasks = currentConnections.Select((connection) =>
                connection.SerSystem.GetAllFolderTags());

            var results = await Task.WhenAll(tasks.ToList());
            // The folder tags from all connections are joined into one list in connection order.
            return results.SelectMany((result) => result).ToList();
        }

        public async Task<IList<ISerMonitorWalls>> GetMonitorWallsAsync()
        {
            var currentConnections = _connectionStore.GetConnections();

            var tasks = currentConnections.Select((connection) =>
                connection.SerSystem.GetMonitorWallsAsync());

            var results = await Task.WhenAll(tasks);
            // Each system gives one entry that is not flattened, and systems that return null are
            // left out.
            return results.Where((result) => result != null).ToList();
        }
    }
}
