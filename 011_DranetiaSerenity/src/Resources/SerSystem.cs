using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Serialization;
using Dranetia.Phoenix.Common.Collections;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Paging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Managers;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common;

namespace Dranetia.Serenity.Resources
{
    internal partial class SerSystem : ModifiableResource, ISerSystemInternal
    {
        #region Private Fields

        private const string EMBED_PRIVILEGE_USERS = "{\"/dranetia/rel/privileges\":{},\"/dranetia/rel/users\":{}}";
        private const string EMBED_NOTIFICATIONS = "{\"/dranetia/rel/notifications\":{}}";
        private const string EMBED_DEVICE = "{\"/dranetia/rel/device\":{}}";
        private const string SORT_NAME_ASC = "name-asc";

        private bool? _hasAdminPermission;
        private bool? _hasManageViewsPermission;
        private bool? _hasManageExportsPermission;

        private string _addExportLink;
        private string _addExportToLink;
        private string _addDeviceLink;
        private string _estimateLink;

        #endregion Private Fields

        #region JSON Properties

        /// <summary>
        /// Unique identifier for this system
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string ID { get; protected set; }

        /// <summary>
        /// Name for the system as specified in the system settings.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        #endregion JSON Properties

        #region Ignored JSON Properties

        /// <summary>
        /// Authenticated username that is created during CreateAsync or LoginAsync
        /// </summary>
        [JsonIgnore]
        public string UserName => Client.UserName;
        /// <summary>
        /// Authenticated serAuthToken that is created during CreateAsync or LoginAsync
        /// </summary>
        [JsonIgnore]
        public string SerAuthToken => Client.AuthToken;
        /// <summary>
        /// Authenticated used to get this system from a SerContext IP object
        /// </summary>
        [JsonIgnore]
        public string SerBaseURI => Client.IP;
        /// <summary>
        /// Authenticated used to get this system from a SerContext Port object
        /// </summary>
        [JsonIgnore]
        public int SerBasePort => Client.Port;
        /// <summary>
        /// Authenticated used to get this system from a SerContext SSL object
        /// </summary>
        [JsonIgnore]
        public bool SerBaseSSL => Client.SSL;
        /// <summary>
        /// Returns if the authenticated user has events permissions
        /// </summary>
        [JsonIgnore]
        public bool HasEventsPermission => EventManager.HasEventsPermission();
        /// <summary>
        /// Returns if the authenticated user can access playback for their permission
        /// </summary>
        [JsonIgnore]
        public bool HasPlaybackPermission => GetLink("/dranetia/rel/clips").HasValue;
        /// <summary>
        /// Returns if the authenticated user has views and views folder permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageViewsPermission => _hasManageViewsPermission ?? false;
        /// <summary>
        /// Returns if the authenticated user has account configuration permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageUserPermission => GetLink("/dranetia/rel/users").HasValue;
        /// <summary>
        /// Returns if the authenticated user has roles configuration permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageRolesPermission => GetLink("/dranetia/rel/roles").HasValue;
        /// <summary>
        /// Returns if the authenticated user has rule configuration permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageRulesPermission => GetLink("/dranetia/rel/rules").HasValue;
        /// <summary>
        /// Returns if the authenticated user has aggregation site permissions
        /// </summary>
        [JsonIgnore]
        public bool HasAggregationPermission => GetLink("/dranetia/rel/members").HasValue;
        /// <summary>
        /// Returns if the authenticated user has monitor walls permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageMonitorWallsPermission => GetLink("/dranetia/rel/monitor_walls").HasValue;
        /// <summary>
        /// Returns if the authenticated user has analytic session configuration permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageAnalyticSessionsPermission => GetLink("/dranetia/rel/analytic_sessions").HasValue;
        /// <summary>
        /// Returns if the authenticated user has devices and datasources configuration permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageDevicePermission => GetLink("/dranetia/rel/devices").HasValue && GetLink("/dranetia/rel/data_sources").HasValue;
        /// <summary>
        /// Returns if the authenticated user has datasources and storages configuration permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageRecordingPermission => GetLink("/dranetia/rel/devices").HasValue && GetLink("/dranetia/rel/data_sources").HasValue && GetLink("/dranetia/rel/data_storages").HasValue;
        /// <summary>
        /// Returns if the authenticated user has aggregation site configuration permissions
        /// </summary>
        [JsonIgnore]
        public bool HasClusterConfigPermission => GetLink("/dranetia/rel/cluster").HasValue;
        /// <summary>
        /// Returns if the authenticated user has archiver configuration permissions
        /// </summary>
        [JsonIgnore]
        public bool HasConfigPermission => GetLink("/dranetia/rel/configuration").HasValue;
        /// <summary>
        /// Returns if a license has been applied to the VMS.
        /// </summary>
        [JsonIgnore]
        public bool IsLicensed
        {
            get
            {
                // The system reports as licensed unless the links are exactly self and license,
                // optionally plus device. Any other link means the server has granted more than
                // the licensing step, so it counts as licensed; for example, links {self, license}
                // give false, while {self, license, events} give true.
                if (Links.Count == 2 || (Links.Count == 3 && Links.ContainsKey("/dranetia/rel/device")))
                {
                    // Two or three links without self do not match the unlicensed shape and fall
                    // through to true.
                    if (Links.ContainsKey("self"))
                    {
                        return !Links.ContainsKey("/dranetia/rel/license");
                    }
                }

                // Fewer or more links than that shape, or a shape without the license link, are
                // treated as licensed.
                return true;
            }
        }
        /// <summary>
        /// Returns if the recorder can manage a local device
        /// </summary>
        [JsonIgnore]
        public bool HasDeviceLink => GetLink("/dranetia/rel/device").HasValue;
        /// <summary>
        /// Returns if the authenticated user has maps permissions
        /// </summary>
        [JsonIgnore]
        public bool HasManageMapsPermission => GetLink("/dranetia/rel/drawings").HasValue;

        #endregion Ignored JSON Properties

        #region Collections

        /// <summary>
        /// Collection of Events on the System
        /// </summary>
        public IAsyncCollection<ISerEvent> Events { get; protected set; }
        /// <summary>
        /// Collection of Situations on the System
        /// </summary>
        private IAsyncCollection<ISerSituation> Situations { get; set; }
        /// <summary>
        /// Collection of tags on this system
        /// </summary>
        public IAsyncCollection<ISerTag> Tags { get; protected set; }
        /// <summary>
        /// Collection of data storages on a directly connected recorder
        /// </summary>
        public IAsyncCollection<ISerDataStorage> DataStorages { get; protected set; }
        #endregion Collections

        #region Public Properties

        /// <summary>
        /// Bookmark manager to control the adding, removing and updating of bookmarks
        /// </summary>
        public ISerBookmarkManager BookmarkManager { get; }

        public ISerMonitorManager MonitorManager { get; }

        public IEventManager EventManager { get; }
        #endregion Public Properties

        #region Constructors

        public SerSystem()
        {
            // The managers get this system at construction, before any client is set;
            // ClientChanged passes the client to them later.
            BookmarkManager = new SerBookmarkManager(this);
            MonitorManager = new SerMonitorManager(this);
            EventManager = new SystemEventManager(this);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Get a ISerDataSource from an ID
        /// </summary>
        /// <param name="id">ID of the ISerDataSource</param>
        /// <param name="forceRefresh">Force system to refresh the data</param>
        /// <returns>ISerDataSource Object</returns>
        public async Task<ISerDataSource> GetDataSourceAsync(string id, bool forceRefresh)
        {
            // A missing data source link, a failed request, or no match all give null, because
            // ValueOrDefault turns the absent option into null.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/data_sources",
                async link =>
                {
                    var queryParams = new Dictionary<string, string>
                    {
                        {"id", id}
                    };
                    // Only commissioned data sources are returned, so looking up the id of an
                    // uncommissioned source yields null.
                    SerDataSources.AddCommissionedOnlyFilter(queryParams);
                    try
                    {
                        var ds = await GetAllDataSourcesAsync(link, queryParams,
                            refresh: forceRefresh, pageCallback: page => false);
                        return ds.FirstOrDefault();
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("User may have lost permission to this datasource.", e);
                    }

                    return null;
                })).ValueOrDefault;
        }

        /// <summary>
        /// Get an ISerAccessPoint from an ID
        /// </summary>
        /// <param name="id">ID of the ISerAccessPoint to get</param>
        /// <returns>Returns the ISerAccessPoint with matching id</returns>
        public async Task<ISerAccessPoint> GetAccessPointAsync(string id, bool forceRefresh)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/access_points",
                async link =>
                {
                    // The device is embedded so that the returned access point carries its device
                    // without a second request.
                    var queryParams = new Dictionary<string, string> { { "id", id }, { "embed", EMBED_DEVICE } };
                    try
                    {
                        // With forceRefresh set, the cache is skipped and the server is asked
                        // again.
                        var accessPoints = await Client.GetSerenityResourceAsync<SerAccessPoints>(
                            link, queryParams, ResponseType.JSON, cacheResults: !forceRefresh);

                        if (accessPoints?.Items != null && accessPoints.Items.Any())
                        {
                            var first = accessPoints.Items.First();
                            // Items built from JSON have no client, so it is set here before the
                            // item is used for further requests.
                            first.Client = Client;

                            return first;
                        }
                    }
                    catch (Exception e)
                    {
                        Log.DebugException(e);
                    }

                    return null;
                })).ValueOrDefault;
        }

        /// <summary>
        /// Get a ISerAlarmInput from an ID
        /// </summary>
        /// <param name="id">ID of the ISerAlarmInput</param>
        /// <returns>Returns ISerAlarmInput with matching id</returns>
        public async Task<ISerAlarmInput> GetSerAlarmInputAsync(string id, bool forceRefresh)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/alarm_inputs",
                async link =>
                {
                    var queryParams = new Dictionary<string, string> { { "id", id } };
                    try
                    {
                        var ImageSources = await Client.GetSerenityResourceAsync<SerAlarmInputs>(
                            link, queryParams, ResponseType.JSON, cacheResults: !forceRefresh);

                        if (ImageSources?.Items != null && ImageSources.Items.Any())
                        {
                            var first = ImageSources.Items.First();
                            // As with access points, the deserialized item needs the client before
                            // it can make requests.
                            first.Client = Client;

                            return first;
                        }
                    }
                    catch (Exception e)
                    {
                        Log.DebugException(e);
                    }

                    return null;
                })).ValueOrDefault;
        }

        /// <summary>
        /// Gets logged in SerUser information
        /// </summary>
        /// <returns>Logged in SerUser with all provided information</returns>
        public async Task<ISerUser> GetUserAsync()
        {

            // Unlike most getters here, a missing user link throws instead of returning null;
            // HasAdminPermission checks the link first for that reason.
            if (Links.TryGetValue("/dranetia/rel/user", out string link))
            {
                var queryParams = new Dictionary<string, string>();

                // Embed the roles for easier determining of user permissions
                queryParams["embed"] = "{\"/dranetia/rel/roles\":{} }";

                return await Client.GetSerenityResourceAsync<SerUser>(
                    link, queryParams, ResponseType.JSON);
            }
            else
            {
                Log.Error("User link /dranetia/rel/user was not found");
                throw new Exception("Error: User Link: /dranetia/rel/user was not found");
            }

        }

        /// <summary>
        /// Determines if the user has admin permissions
        /// </summary>
        /// <returns>Task returning true/false if admin user</returns>
        public async Task<bool> HasAdminPermission()
        {
            // The answer is cached once it is found, so later calls make no server request. A
            // failed lookup leaves the cache null, so the next call tries again.
            if (_hasAdminPermission != null)
            {
                return _hasAdminPermission.Value;
            }

            try
            {
                // Without a user link there is no role data, so only the user name decides, and
                // this result is not cached.
                if (!HasLink("/dranetia/rel/user"))
                {
                    return Client.UserName == "admin";
                }

                var user = await GetUserAsync();
                // Only this path stores the result, so a user's admin state is fixed for the life
                // of this object.
                _hasAdminPermission = await user.HasAdminPermissionAsync();
            }
            catch (Exception e)
            {
                Log.DebugException("Unable to determine if admin permission exists, assuming no", e);
            }

            // Any failure while fetching the user or its roles is reported as no admin permission.
            return _hasAdminPermission ?? false;
        }

        /// <summary>
        /// Determines if the user has license configure permissions
        /// </summary>
        /// <returns>Task returning true/false if user has license configuration permissions</returns>
        public async Task<bool> HasManageLicensePermission()
        {
            // Permission is shown by whether the license resource can actually be read, not by the
            // link alone. A missing link or a failed request both give false.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/license",
                async link =>
                {
                    try
                    {
                        await Client.GetHttpJsonResourceAsync(link);
                        return true;
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("Error determining license permission", e);
                    }

                    return false;
                })).ValueOrDefault;
        }

        /// <summary>
        /// Gets information on a license that has been installed
        /// </summary>
        /// <returns>ISerLicense object for current license</returns>
        public async Task<ISerLicense> GetLicenseAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/license",
                async link =>
                {
                    // Failures here are not caught, so callers see the exception; only a missing
                    // license link gives null.
                    var queryParams = new Dictionary<string, string> { { "embed", "{\"/dranetia/rel/sup\":{}}" } };
                    return await Client.GetSerenityResourceAsync<SerLicense>(
                        link, queryParams, ResponseType.JSON);
                })).ValueOrDefault;
        }

        /// <summary>
        /// Gets the device of the system
        /// </summary>
        /// <returns>Device of the system</returns>
        public async Task<ISerDevice> GetSystemDeviceAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/device",
                async link =>
                {
                    SerDevice device = null;
                    try
                    {
                        // No query parameters are sent, so the device comes back without embedded
                        // resources.
                        device = await Client.GetSerenityResourceAsync<SerDevice>(link, null, ResponseType.JSON);
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("Failed to retreive device from system.", e);
                    }
                    return device;
                })).ValueOrDefault;
        }

        /// <summary>
        /// Get tags for a dataSources
        /// </summary>
        /// <param name="datasource">The SerDataSource to query for tags</param>
        /// <returns>A list of tags for the SerDataSource</returns>
        public async Task<IList<ISerTag>> GetDataSourceTags(ISerDataSource datasource)
        {
            var queryParams = new Dictionary<string, string>
            {
                { "resource_id", datasource.ID },
                { "embed", "{\"/dranetia/rel/user\":{}}" }
            };

            return await GetTagsAsync(queryParams);
        }

        /// <summary>
        /// Get all folder directories
        /// </summary>
        /// <returns>returns the folder directory 'source tree'</returns>
        public async Task<IList<ISerTag>> GetAllFolderTags()
        {
            var queryParams = new Dictionary<string, string>
            {
                { "folder", "true" },
                { "embed", "{\"/dranetia/rel/resource_refs\":{}}" }
            };

            return await GetTagsAsync(queryParams);
        }

        /// <summary>
        /// Get all non-folder tags
        /// </summary>
        /// <returns>returns all tags that are not folders</returns>
        public async Task<IList<ISerTag>> GetAllNonFolderTags()
        {
            var queryParams = new Dictionary<string, string>
            {
                { "folder", "false" },
                { "embed", "{\"/dranetia/rel/resource_refs\":{},\"/dranetia/rel/user\":{} }" }
            };

            return await GetTagsAsync(queryParams);
        }

        /// <summary>
        /// Get tags for a resource
        /// </summary>
        /// <param name="resourceId">The id of the resource to query for tags</param>
        /// <returns>A list of tags for the resource</returns>
        public async Task<IList<ISerTag>> GetResourceTags(string resourceId)
        {
            var queryParams = new Dictionary<string, string>
            {
                { "resource_id", resourceId }
            };

            return await GetTagsAsync(queryParams);
        }

        /// <summary>
        /// Get ISerDevice objects given a list of tags
        /// </summary>
        /// <param name="tags">Tags for the ISerDevice objects</param>
        /// <returns>List containing all ISerDevice for the given tags</returns>
        public async Task<List<ISerDevice>> GetDevicesByTagAsync(IList<string> tags, IList<ISerTag> allTags)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/devices",
                async link =>
                {
                    List<ISerDevice> deviceList = null;
                    try 
                    { 
                        // Tag parameters are built to match the server API version, since the same
                        // tags may be sent differently.
                        var queryParams = new TagParams(tags, allTags, ApiVersion).Get();
                        var devices = await Client.GetSerenityResourceAsync<SerDevices>(
                            link, queryParams, ResponseType.JSON);

                        deviceList = devices.Items.Cast<ISerDevice>().ToList();
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("Failed to retrieve devices by tags.", e);
                    }
                    return deviceList;
                })).ValueOr(new List<ISerDevice>());
        }

        /// <summary>
        /// Gets ISerDataSource objects given a list of tags
        /// </summary>
        /// <param name="tags">Tags to match the ISerDataSource</param>
        /// <param name="videoOnly">True if only getting SerDataSource video objects</param>
        /// <returns>List containing all SerDataSource containing the given tag</returns>
        public async Task<IList<ISerDataSource>> GetDataSourcesByTagAsync(IList<string> tags, IList<ISerTag> allTags, bool videoOnly, Func<PageData<ISerDataSource>, bool> pageCallback = null)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/data_sources",
                async dataSourceLink =>
                {
                    List<ISerDataSource> result = null;
                    try
                    {
                        var queryParams = new TagParams(tags, allTags, ApiVersion).Get();
                        // The commissioned filter is added after the tag parameters so that it is
                        // always part of the query.
                        SerDataSources.AddCommissionedOnlyFilter(queryParams);

                        if (videoOnly)
                        {
                            queryParams["type"] = "video";
                        }

                        // Tag queries always skip the cache, so a changed tag set is seen at once.
                        result = await GetAllDataSourcesAsync(dataSourceLink, queryParams, refresh: true, pageCallback: pageCallback);
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("Failed to retrieve dataSources by tags.", e);
                    }

                    return result;
                })).ValueOr(new List<ISerDataSource>());
        }

        /// <summary>
        /// Get Clips given a filter
        /// </summary>
        /// <param name="type">Event Type</param>
        /// <param name="startTimeUTC">The earliest start_time to retrieve clips for.</param>
        /// <param name="endTimeUTC">The latest start_time to retrieve clips for.</param>
        /// <param name="dataSourceID">id of datasource to match</param>
        /// <returns>a list of ISerClip</returns>
        public async Task<IList<ISerClip>> GetClipsAsync(ClipType type, DateTime startTimeUTC, DateTime endTimeUTC,
                                                         string dataSourceID)
        {
            // The list is empty, never null, on a missing link, a failed request or no results.
            var results = new List<ISerClip>();

            if (Links.TryGetValue("/dranetia/rel/clips", out string link))
            {
                var queryParams = new Dictionary<string, string>()
                {
                    {"sort", "start_time-desc"},
                    {"search_start_time", startTimeUTC.ToSerenityUTCString()},
                    {"search_end_time", endTimeUTC.ToSerenityUTCString()},
                };

                // ClipType.All means no event filter, so clips of every type are returned.
                if (type != ClipType.All)
                {
                    queryParams["event"] = type.ToString();
                }

                // A null data source id leaves the query open to clips from all sources.
                if (dataSourceID != null)
                {
                    queryParams["data_source_id"] = dataSourceID;
                }

                try
                {
                    var sc = await Client.GetSerenityResourceAsync<SerClips>(
                        link, queryParams, ResponseType.JSON);
                    if (sc?.Items != null && sc.Items.Any())
                    {
                        results.AddRange(sc.Items);
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("GetClipsAsync failed.", e);
                }
            }
            else
            {
                Log.Debug("Error: GetClipsAsync Link /dranetia/rel/clips was not found");
            }

            return results;
        }

        /// <summary>
        /// Returns SerConfigVxCluster from the cluster link
        /// </summary>
        /// <returns></returns>
        public async Task<ISerConfigVxCluster> GetConfigVxClusterAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/cluster",
                async link =>
                {
                    ISerConfigVxCluster config = null;
                    try
                    {
                        // This request passes two extra false arguments, unlike the other config
                        // fetches.
                        config = await Client.GetSerenityResourceAsync<SerConfigVxCluster>(link, null, ResponseType.JSON, false, false);
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("Failed to retrieve SerConfigVxCluster.", e);
                        config = null;
                    }

                    return config;
                })).ValueOrDefault;
        }

        /// <summary>
        /// Returns SerConfig from the configuration link
        /// </summary>
        /// <returns></returns>
        public async Task<ISerConfig> GetConfigAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/configuration",
                async link =>
                {
                    ISerConfig config = null;
                    try
                    {
                        config = await Client.GetSerenityResourceAsync<SerConfig>(link, null, ResponseType.JSON);
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("Failed to retrieve SerConfig.", e);
                    }

                    return config;
                })).ValueOrDefault;
        }

        /// <summary>
        /// Get the 'ser-data-objects' collection from the system 
        /// </summary>
        /// <returns>a list of ser data objects</returns>
        public async Task<ISerDataObjects> GetSerDataObjectsAsync()
        {
            SerDataObjects result = null;

            try
            {
                if (Links.TryGetValue("/dranetia/rel/data_objects", out string link))
                {
                    result = await Client.GetSerenityResourceAsync<SerDataObjects>(link, null, ResponseType.JSON);

                    // The manage-views permission is known only after data objects are fetched;
                    // before that, HasManageViewsPermission reads false.
                    SetHasManageViewsPermission(result);
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Failed to retrieve ser data objects.", e);
            }

            return result;
        }

        /// <summary>
        /// Get the 'ser-data-objects' collection from the system 
        /// </summary>
        /// <returns>a list of ser data objects</returns>
        public async Task<ISerDataObjects> GetSerDataObjectsAsync(string clientType, bool create)
        {
            SerDataObjects result = null;

            try
            {
                if (Links.TryGetValue("/dranetia/rel/data_objects", out string link))
                {
                    result = await SerDataObjects.GetSerDataObjectsAsync(Client, link, clientType, create, null);

                    SetHasManageViewsPermission(result);
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Failed to retrieve ser data objects with specified client type.", e);
            }

            return result;
        }

        /// <summary>
        /// Set the HasManageViewsPermission flag if the result is valid
        /// </summary>
        /// <param name="result">The result to evaluate.</param>
        private void SetHasManageViewsPermission(SerDataObjects result)
        {
            // A failed fetch leaves the earlier permission value in place.
            if (result != null)
            {
                _hasManageViewsPermission = result.HasManageViewsPermission;
            }
        }

        /// <summary>
        /// Get <see cref="DateTimeOffset"/> of server.
        /// </summary>
        /// <returns>A <see cref="DateTimeOffset" /> server time; otherwise null.</returns>
        public async Task<DateTimeOffset?> GetServerTimeAsync()
        {
            return await Client.GetServerTimeAsync();
        }

        /// <summary>
        /// Get the number of DataSources this system has
        /// </summary>
        /// <param name="queryParams"></param>
        /// <param name="includeAggregatedSources">If false, filters to just datasources on this system.</param>
        /// <returns>Number of datasources</returns>
        public async Task<int> GetDataSourcesCountAsync(IDictionary<string, string> queryParams, bool includeAggregatedSources = false)
        {
            // A caller's dictionary is changed in place; the id filter and count key are written
            // into it.
            if (queryParams == null)
            {
                queryParams = new Dictionary<string, string>();
            }

            if (!includeAggregatedSources)
            {
                //Just for our system
                queryParams["_system_id"] = ID;
            }

            // A count of zero asks the server for the total only, not for any items.
            queryParams["count"] = "0";

            var count = 0;

            // If the data sources link is missing, the count stays at zero.
            await ActOnOptionalLinkAsync("/dranetia/rel/data_sources", async link =>
            {
                count = await GetDataSourcesCountAsync(link, queryParams);
            });

            return count;
        }

        #endregion Public Methods

        #region Protected/Private Methods

        protected override void ClientChanged()
        {
            (BookmarkManager as SerBookmarkManager)?.ClientChanged();

            // A missing monitors link passes null, so the monitor manager is still told about the
            // new client.
            Links.TryGetValue("/dranetia/rel/monitors", out string monitorsLink);
            MonitorManager.ClientChanged(Client, monitorsLink);

            // Storages are set before the collections below so that they belong to the current
            // client too.
            SetDataStorages();

            Links.TryGetValue("/dranetia/rel/events", out string eventsLink);
            // Each collection is disposed before it is replaced, so the old one stops using the
            // previous client.
            Events?.Dispose();
            Events = new SerAsyncCollection<ISerEvent, SerEvents, SerEvent>(
                Client, eventsLink, SerEvents.DefaultParams);

            // A missing link leaves situationsLink null; the collection is built anyway, just like
            // events.
            Links.TryGetValue("/dranetia/rel/situations", out string situationsLink);
            Situations?.Dispose();
            Situations = new SerAsyncCollection<ISerSituation, SerSituations, SerSituation>(
                Client, situationsLink);

            Tags?.Dispose();
            if (Links.TryGetValue("/dranetia/rel/tags", out string tagsLink))
            {
                var queryParams = new Dictionary<string, string>
                {
                    { "embed", "{\"/dranetia/rel/user\":{}}" }
                };

                Tags = new SerAsyncCollection<ISerTag, SerTags, SerTag>(Client, tagsLink, queryParams);
            }
            else
            {
                // Setup base tags collection.
                Tags = new LocalAsyncCollection<ISerTag>(new List<ISerTag>(), 0);
            }
        }

        #region IEventsManager

        public Task<ISerEventNotifier> GetSerEventNotifierAsync(bool userNotifications, bool allEvents)
        {
            return EventManager.GetSerEventNotifierAsync(userNotifications, allEvents);
        }

        public Task<ISerEventNotifier> GetSerEventNotifierAsync(ISet<string> desiredNotifications)
        {
            return EventManager.GetSerEventNotifierAsync(desiredNotifications);
        }

        #endregion

        #endregion Protected/Private Methods
    }
}
