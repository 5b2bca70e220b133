using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Paging;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Contract for one connection to a server; members give its identity, the signed-in user's
    /// permissions and async queries for its resources. It is disposable, so callers that own an
    /// instance must dispose it when the connection is no longer needed.
    /// </summary>
    public interface ISerSystem : IDisposable, IModifiableResource
    {
        String ID { get; }

        String Name { get; set; }
        Version ApiVersion { get; }

        String UserName { get; }

        /// <summary>
        /// Token for the authenticated session; treat it as a credential and keep it out of logs.
        /// </summary>
        string SerAuthToken { get; }

        string SerBaseURI { get; }

        /// <summary>
        /// Port and SSL flag are kept apart from SerBaseURI, so a caller building an address
        /// combines all three.
        /// </summary>
        int SerBasePort { get; }
        bool SerBaseSSL { get; }

        /// <summary>
        /// Gets a value indicating [has playback permission].
        /// </summary>
        /// <value><c>true</c> if [has playback permission]; otherwise, <c>false</c>.</value>
        Boolean HasPlaybackPermission { get; }

        /// <summary>
        /// Gets a value indicating [has events permission].
        /// </summary>
        /// <value><c>true</c> if [has events permission]; otherwise, <c>false</c>.</value>
        Boolean HasEventsPermission { get; }
        /// <summary>
        /// Determines whether the current user has permission to manage Views
        /// </summary>
        Boolean HasManageViewsPermission { get; }
        /// <summary>
        /// Determines whether the current user has permission to Manage Users
        /// </summary>
        Boolean HasManageUserPermission { get; }
        /// <summary>
        /// Determines whether the current user has permission to Manage Roles
        /// </summary>
        Boolean HasManageRolesPermission { get; }

        /// <summary>
        /// Determines whether the current user has permission to Manage Rules and Rule Tables
        /// </summary>
        Boolean HasManageRulesPermission { get; }

        /// <summary>
        /// Determines whether the current user has permission to Manage Monitor Walls
        /// </summary>
        Boolean HasManageMonitorWallsPermission { get; }

        /// <summary>
        /// Determines whether the current user has permission to Manage Analytic Sessions
        /// </summary>
        Boolean HasManageAnalyticSessionsPermission { get; }

        /// <summary>
        /// Determines whether the current user has permission to Manage Devices
        /// </summary>
        Boolean HasManageDevicePermission { get; }

        /// <summary>
        /// Determines whether the current user has permission to Manage Recording
        /// </summary>
        Boolean HasManageRecordingPermission { get; }

        /// <summary>
        /// Determines whether the current user has cluster configuration permissions.
        /// </summary>
        Boolean HasClusterConfigPermission { get; }

        /// <summary>
        /// General configuration permission, distinct from HasClusterConfigPermission above.
        /// </summary>
        Boolean HasConfigPermission { get; }

        /// <summary>
        /// Determines whether the system is licensed.
        /// </summary>
        Boolean IsLicensed { get; }

        /// <summary>
        /// Determines if the system has the Device Link feature
        /// </summary>
        Boolean HasDeviceLink { get; }

        /// <summary>
        /// Determines if the system has the aggregation permission
        /// </summary>
        Boolean HasAggregationPermission { get; }

        /// <summary>
        /// Determines whether the current user has permission to Manage Maps
        /// </summary>
        Boolean HasManageMapsPermission { get; }


        /// <summary>
        /// Gets all system events.
        /// </summary>
        /// <value>The events.</value>
        IAsyncCollection<ISerEvent> Events { get; }


        /// <summary>
        /// Gets the event manager.
        /// </summary>
        /// <value>The event manager.</value>
        IEventManager EventManager { get; }

        /// <summary>
        /// Unlike most permission members here, this check is asynchronous and must be awaited.
        /// </summary>
        Task<bool> HasManageLicensePermission();
        Task<ISerLicense> GetLicenseAsync();

        Task<ISerDevice> GetSystemDeviceAsync();

        Task<ISerUser> GetUserAsync();

        Task<List<ISerUser>> GetUsersAsync();

        Task<ISerSchedules> GetSchedulesLinksAsync();

        Task<ISerSchedules> GetSchedulesAsync();

        /// <summary>
        /// Both a schedule name and an id are taken; callers pass whichever they hold.
        /// </summary>
        Task<ISerSchedule> GetScheduleByNameAsync(string scheduleName, string scheduleId);

        /// <summary>
        /// The page callback receives each page of users as it arrives, with accounts and roles
        /// already embedded.
        /// </summary>
        Task<List<ISerUser>> GetUsersWithUserAccountandRolesEmbeddedAsync(PageCallback<ISerUser> pageCallback);

        /// <summary>
        /// Role details are only included when includeRoleDetails is true, so role data may be
        /// absent by default.
        /// </summary>
        Task<ISerUser> GetUsersByNameAsync(string userName, bool includeRoleDetails = false);

        Task<ISerRole> GetRoleById(string roleId);

        Task<ISerUsers> GetSerUsersAsync();

        /// <summary>
        /// allTags is passed along with the wanted tag names so they can be resolved against the
        /// full tag set.
        /// </summary>
        Task<List<ISerDevice>> GetDevicesByTagAsync(IList<string> tags, IList<ISerTag> allTags);

        /// <summary>
        /// Folder and non-folder tags are fetched by separate calls; together they cover all tags.
        /// </summary>
        Task<IList<ISerTag>> GetAllFolderTags();
        Task<IList<ISerTag>> GetAllNonFolderTags();

        Task<IList<ISerTag>> GetResourceTags(string resourceId);

        /// <summary>
        /// The two overloads differ in how the wanted notifications are chosen: by broad flags or
        /// by an explicit set of names.
        /// </summary>
        Task<ISerEventNotifier> GetSerEventNotifierAsync(bool userNotifications, bool allEvents);

        Task<ISerEventNotifier> GetSerEventNotifierAsync(ISet<string> desiredNotifications);

        Task<IList<ISerClip>> GetClipsAsync(ClipType type, DateTime startTime, DateTime endTime, string dataSourceID);

        Task<ISerConfigVxCluster> GetConfigVxClusterAsync();

        Task<ISerConfig> GetConfigAsync();

        /// <summary>
        /// forceReload asks for fresh data instead of any earlier result.
        /// </summary>
        Task<IList<ISerSituation>> GetSituationsAsync(IDictionary<string, string> queryParams = null, bool forceReload = false);

        /// <summary>
        /// Gets situations that match specified parameters with a page callback
        /// </summary>
        /// <param name="pageCallback">Page callback method</param>
        /// <param name="situationType">Situation Type filter</param>
        /// <param name="embedNotification">Determines if Notification will be embedded</param>
        /// <param name="sourceDeviceId">Situation source device id to filter on</param>
        Task<IList<ISerSituation>> GetSituations(Func<PageData<ISerSituation>, bool> pageCallback = null, string situationType = null, bool embedNotification = false, string sourceDeviceId = null);

        /// <summary>
        /// A pageSize of 0 is the default.
        /// </summary>
        Task<ISerSituations> GetSerSituationsAsync(int pageSize = 0);
        Task<IList<ISerSituation>> GetSituationsWithDataSourceIdAsync(bool forceReload = false);
        /// <summary>
        /// Every filter is optional; with no arguments this asks for all devices, 100 per page. A
        /// page callback returning bool lets the caller decide per page.
        /// </summary>
        Task<IList<ISerDevice>> GetDevicesAsync(String deviceID = null, DeviceType? typeFilter = null, DeviceEmbedOptions embedOptions = DeviceEmbedOptions.None, Func<PageData<ISerDevice>, bool> pageCallback = null, int pageSize = 100, IList<string> tags = null, IList<ISerTag> allTags = null, bool queryBySystemID = false);
        Task<IList<ISerDrawing>> GetDrawingsAsync(PageCallback<ISerDrawing> pageCallback = null, IDictionary<string, string> queryParams = null);
        /// <summary>
        /// Returns a drawings collection with no items, for callers that need a container to add
        /// to.
        /// </summary>
        Task<ISerDrawings> GetEmptyDrawingsCollection();
        /// <summary>
        /// Same parameters as GetDrawingsAsync, with results limited to valid drawings.
        /// </summary>
        Task<IList<ISerDrawing>> GetValidDrawingsAsync(PageCallback<ISerDrawing> pageCallback = null, IDictionary<string, string> queryParams = null);
        Task<bool> HasAdminPermission();

        /// <summary>
        /// This check is synchronous, unlike the other add and manage permission methods nearby.
        /// </summary>
        bool HasManageExportsPermission();

        Task<bool> HasAddUserPermission();
        Task<bool> HasAddRolePermission();
        Task<bool> HasAddExportPermission();
        Task<bool> HasAddExportToPermission();

        /// <summary>
        /// Gets a Task which, when complete, indicates if the Add Estimate Export Request permission is true
        /// </summary>
        Task<bool> HasAddEstimateExportRequestPermissionAsync();

        /// <summary>
        /// Two overloads: one for a plain export, one for an export sent to a target through
        /// ISerNewExportTo.
        /// </summary>
        Task<AddExportResultType> AddExport(ISerNewExport serNewExport);
        Task<AddExportResultType> AddExport(ISerNewExportTo serNewExportTo);
        Task<ISerExports> GetExportsAsync();

        /// <summary>
        /// Gets a Task which, when complete, contains estimate data that can be used to show how much a specific exportRequest will cost
        /// </summary>
        /// <param name="estimateExportRequest">A description of the export that is being estimated</param>
        /// <returns>An ISerExportEstimate object that contains information that can be used to estimate a specific exportRequest</returns>
        Task<ISerExportEstimate> GetExportEstimateAsync(ISerEstimateExportRequest estimateExportRequest);

        Task<bool> HasAddDevicePermission();
        /// <summary>
        /// Check HasAddDevicePermission before calling.
        /// </summary>
        Task<SerenityResponse> AddDevice(ISerNewDevice serNewDevice);
        Task<ISerDiscovery> GetDiscovery();

        /// <summary>
        /// Checks to see if a UI or ByteArray monitor device with the specified host name already exists in the system.
        /// If the workstationName value is null, we get the client's host name ourselves.
        /// The host name check is not case sensitive.
        /// </summary>
        /// <param name="workstationName">The name of the UI or Monitor, if null, we'll get the current machine name</param>
        Task<bool> DoesUIOrMonitorDeviceAlreadyExist(string workstationName);

        /// <summary>
        /// Returns a collection of UserInterface and Monitor Devices.  If workstationIp is specified only return devices that
        /// have a matching UI/Monitor IP.
        /// </summary>
        /// <param name="workstationIp">The workstationIp to filter on</param>
        /// <param name="ignoreSystemID">To ignore the system IDs for aggregated devices, set to true. Else, set to false.</param>
        Task<IList<ISerDevice>> GetUIAndMonitorDevicesAsync(string workstationIp = null, bool ignoreSystemID = false);

        /// <summary>
        /// Looks up a single monitor by its id.
        /// </summary>
        Task<ISerMonitor> GetSerMonitorAsync(string id);
        Task<ISerDataObjects> GetSerDataObjectsAsync();
        /// <summary>
        /// With create set to false, the result may be null if no storage object exists for the
        /// client type.
        /// </summary>
        Task<ISerDataObjects> GetSerDataObjectsAsync(String clientType, bool create);
        Task<ISerMembers> GetMembersLinksAsync();
        Task<List<ISerMember>> GetMembersAsync();
        /// <summary>
        /// Members can be looked up by id or by host address and port together.
        /// </summary>
        Task<ISerMember> GetMemberByIdAsync(string memberId);
        Task<ISerMember> GetMemberByHostAsync(string hostAddress, int hostPort);
        Task<int> GetMembersCountAsync();

        /// <summary>
        /// Retrieves the roles from the secondary store by query param
        /// queryParams: key == query name, value = query type
        /// </summary>
        /// <param name="queryParams">Query params used to filter roles</param>
        /// <returns>A list of roles based on search query</returns>
        Task<List<ISerRole>> GetRolesAsync(IDictionary<string, string> queryParams);

        /// <summary>
        /// Gets the roles including their associated permissions given the page method and the id of the role
        /// </summary>
        /// <param name="pageCallback"></param>
        /// <param name="roleId"></param>
        Task<List<ISerRole>> GetRolesWithPrivilegesAsync(Func<PageData<ISerRole>, bool> pageCallback = null, string roleId = null);
        /// <summary>
        /// The Links methods here return collection objects, separate from the methods that return
        /// item lists.
        /// </summary>
        Task<ISerRoles> GetRolesLinksAsync();
        Task<ISerRole> GetRoleByNameAsync(string roleName);

        /// <summary>
        /// restrictAggregatedDevices is true and refresh is true by default, so a plain call leaves
        /// aggregated devices out and reloads. Pass commissionedOnly to keep only commissioned
        /// sources.
        /// </summary>
        Task<IList<ISerDataSource>> GetAllDataSourcesAsync(string dataSourceId = null,
            bool embedStorageDetails = false,
            IList<string> tags = null,
            Func<PageData<ISerDataSource>, bool> pageCallback = null,
            int pageSize = 100,
            IList<ISerTag> allTags = null, bool restrictAggregatedDevices = true, string type = null, bool refresh = true, bool commissionedOnly = false);

        /// <summary>
        /// Links and full time tables come from separate calls; use GetTimeTablesAsync when the
        /// items are needed.
        /// </summary>
        Task<ISerTimeTables> GetTimeTablesLinksAsync();

        Task<ISerTimeTables> GetTimeTablesAsync();

        Task<ISerTimeTable> GetTimeTableByIdAsync(string timeTableId);

        Task<ISerRules> GetRulesLinksAsync();
        Task<ISerRules> GetRulesAsync();

        Task<ISerMonitorWalls> GetMonitorWallsLinksAsync();
        Task<ISerMonitorWalls> GetMonitorWallsAsync();

        Task<ISerAnalyticSessions> GetAnalyticSessionsLinksAsync();
        /// <summary>
        /// Both filters are optional; with neither set, all analytic sessions are asked for.
        /// </summary>
        Task<List<ISerAnalyticSession>> GetAnalyticSessionsAsync(string deviceId = null, string dataSourceId = null);

        Task<ISerRule> GetRuleByIdAsync(string ruleId);
        Task<ISerMonitorWall> GetMonitorWallByIdAsync(string monitorWallId);
        Task<ISerAnalyticSession> GetAnalyticSessionByIdAsync(string analyticSessionId);

        /// <summary>
        /// Gets a list of data sources from the passed list of numbers.
        /// </summary>
        /// <param name="dataSourceNumbers">The list of data source numbers to get <see cref="ISerDataSource"/>'s for.</param>
        /// <param name="pageCallback">Optional callback that will get invoked each time each page is received.  Should there
        /// be multiple pages involved. If more information is needed, such as number of calls reqired (which depends on the page size). It will
        /// also include the total count of devices returned each time page is requested.</param>
        /// <returns>An awaitable task that will return a list of the previously retrieved <see cref="ISerDataSource"/>'s</returns>
        Task<IEnumerable<ISerDataSource>> GetDataSourcesByDataSourceNumbersAsync(IEnumerable<Int32> dataSourceNumbers,
                                                                                 Func<PageData<ISerDataSource>, bool>
                                                                                     pageCallback = null);

        /// <summary>
        /// Gets a list of data sources from the available list of data sources using the list of uuids of data sources. This will 
        /// not get updated information from devices that have disconnected.  Only use this method if your data sources have loaded
        /// within the last few seconds.  Use the GetDataSourcesByDataSourceNumbersAsync method above if you think your data sources
        /// are otherwise disconnected.
        /// </summary>
        /// <param name="ids">The list of uuid's representing the data sources that should be returned.</param>
        /// <param name="pageCallback">Optional callback that will get invoked each time each page is received.  Should there
        /// be multiple pages involved. If more information is needed, such as number of calls reqired (which depends on the page size). It will
        /// also include the total count of devices returned each time page is requested.</param>
        /// <returns>An awaitable task that will return a list of the previously retrieved <see cref="ISerDataSource"/>'s</returns>
        Task<IEnumerable<ISerDataSource>> GetDataSourcesByIdsAsync(IEnumerable<String> ids, Func<PageData<ISerDataSource>, bool> pageCallback = null);
        /// <summary>
        /// A single relay output or alarm input is reloaded only when forceRefresh is true.
        /// </summary>
        Task<ISerRelayOutputs> GetSerRelayOutputs();
        Task<ISerRelayOutput> GetSerRelayOutputAsync(string id, bool forceRefresh = false);
        /// <summary>
        /// The pageCallback is invoked for each page of alarm inputs received.
        /// </summary>
        Task<ISerAlarmInputs> GetSerAlarmInputs(bool refresh = false, Func<PageData<ISerAlarmInput>, bool> pageCallback = null, IDictionary<string, string> queryParams = null);
        Task<ISerAlarmInput> GetSerAlarmInputAsync(string id, bool forceRefresh = false);

        Task<ISerDrivers> GetSerDrivers();

        /// <summary>
        /// Nullable: the server time may be unavailable.
        /// </summary>
        Task<DateTimeOffset?> GetServerTimeAsync();

        /// <summary>
        /// Gets the data source count.  Use the queryParams to set additional filters.
        /// </summary>
        /// <param name="queryParams">The query parameters to filter on</param>
        /// <param name="includeAggregatedSources">Whether the count should include aggregated sources or not</param>
        Task<int> GetDataSourcesCountAsync(IDictionary<string, string> queryParams, bool includeAggregatedSources = false);

        /// <summary>
        /// forceRefresh has no default here, so every caller must choose.
        /// </summary>
        Task<ISerAccessPoint> GetAccessPointAsync(string id, bool forceRefresh);

        Task<ISerConfigEvent> GetEventConfig();

        /// <summary>
        /// Gets the devices by parameters.
        /// </summary>
        /// <param name="queryParams">The query parameters to filter on</param>
        Task<IList<ISerDevice>> GetDevicesByParams(Dictionary<string, string> queryParams);

        /// <summary>
        /// Gets a List of Data Sources matching the search terms in the Dictionary of params
        /// if a Key is unrecognized or a value for that key is unrecognized then the server will return a bad request error to the Phoenix client.
        /// </summary>
        /// <param name="queryParams">A dictonary of terms to search data sources for, keys and values are case insensitive</param>
        /// <returns>A list of Data Sources representing the reports available on the system matching the search query</returns>
        Task<IList<ISerDataSource>> GetDataSourcesByParams(Dictionary<string, string> queryParams);

        /// <summary>
        /// Gets report templates
        /// </summary>
        /// <param name="nameFilter">Optional filter to match templates starting with nameFilter text</param>
        Task<ISerReportTemplates> GetReportTemplatesAsync(string nameFilter = null);

        /// <summary>
        /// Gets report templates
        /// </summary>
        Task<IList<ISerReportTemplate>> GetAvailableReportTemplatesAsync();

        /// <summary>
        /// Gets reports
        /// </summary>
        Task<ISerReports> GetReportsAsync();

        /// <summary>
        /// Gets only data sources that have analytic configurations
        /// </summary>
        /// <returns>A Task that will eventually resolve to a collection of data sources with analytic configs</returns>
        Task<IList<ISerDataSource>> GetDataSourcesWithAnalyticConfigsAsync();

        /// <summary>
        /// Files can be fetched as a list or as a collection object.
        /// </summary>
        Boolean HasManageFilesPermission { get; }

        /// <summary>
        /// nameFilter is optional; pass null to ask for all files.
        /// </summary>
        Task<IList<ISerFile>> GetFilesAsync(string nameFilter = null);

        Task<ISerFiles> GetSerFilesAsync();
    }
}
