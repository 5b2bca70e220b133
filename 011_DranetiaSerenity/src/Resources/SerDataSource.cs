/*
 * Holds one data source resource read from server JSON. Serialized properties are filled from the
 * payload, then OnDeserialized derives convenience state from the embedded resources and the Links
 * map: the member, embedded device, PTZ controller, device id, audio and metadata relations, and
 * device info. Most other methods follow one named link through Client and copy Client onto each
 * returned resource so it can make its own calls. Many of them log failures and return null or an
 * empty list instead of throwing. Some results are cached on the instance (PTZ controller, both
 * data storage lists, audio source, member, last snapshot) until a refresh call or forceRefresh
 * replaces them, and edits leave through GetEditResource and SaveAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Imaging;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Interfaces.Devices;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Custom.Devices;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Links, Client, Set, NotifyPropertyChanged, HasLink, GetLink, Limits and SystemName are
    /// inherited. Set returns a bool; State uses it to raise IsOnline only when Set reports a
    /// change.
    /// </summary>
    internal class SerDataSource : ModifiableResource, ISerDataSource
    {
        /// <summary>
        /// One recognizer is shared by every instance. SetDeviceInfo uses it after deserialization,
        /// and EnsurePtzCapabilitiesAreAccurate uses it again once the PTZ controller has been
        /// loaded.
        /// </summary>
        private static readonly DeviceRecognizer DEVICE_RECOGNIZER = new DeviceRecognizer();

        /// <summary>
        /// Cache behind GetAllDataStoragesAsync. An empty list counts as not loaded, so the next
        /// call asks the server again. The method returns this same list object, so callers holding
        /// it see later reloads.
        /// </summary>
        private readonly List<ISerDataStorage> _allDataStorages = new List<ISerDataStorage>();
        /// <summary>
        /// Cache behind GetDataStoragesAsync, with the same empty-means-reload rule. ClientChanged
        /// pushes a new Client onto each entry.
        /// </summary>
        private readonly List<ISerDataStorage> _dataStorages = new List<ISerDataStorage>();
        /// <summary>
        /// Filled by GetPtzControllerFromCache. Null means not fetched yet or the server gave
        /// nothing, and either way the next cache call goes back to the server.
        /// </summary>
        private ISerPtzController _ptzController;
        private object _uiData;
        private string _name;
        private string _state;
        private int? _number;
        private int? _retentionLimit;
        private int? _pruningThreshold;
        private IList<ISerDataInterface> _dataInterfaces;
        private bool _enabled;

        public SerDataSource()
        {
            //Default to true in case serenity does not explicitly pass the enabled field (pre 3.20)
            _enabled = true;
        }

        /// <summary>
        /// Rebuilt by UpdateMetadataDataSourceIds on each deserialization. The same list instance
        /// is cleared and refilled rather than replaced, and HasMetadata is true whenever it holds
        /// at least one id.
        /// </summary>
        public IList<string> GetMetadataDataSourceIds { get; } = new List<string>();

        /// <summary>
        /// Takes the static Counter value and then increments it when the object is constructed.
        /// The first instance gets 0, the next gets 1, and so on.
        /// </summary>
        public int InstanceID { get; } = Counter++;

        #region Serenity properties (serialized/deserialized)

        [JsonProperty(PropertyName = "name")]
        public string Name
        {
            get
            {
                // Fall back to IP address if name field is empty
                return _name ?? IP;
            }
            set => Set(ref _name, value);
        }

        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "ip")]
        public string IP { get; set; }

        [JsonProperty("device_endpoint")]
        public Uri DeviceEndpoint { get; set; }

        [JsonProperty(PropertyName = "encoding", Required = Required.Default)]
        public string Encoding { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State
        {
            get => _state;
            set
            {
                // IsOnline is computed from State, so bindings on IsOnline are told to re-read it
                // only when State actually changes.
                if (Set(ref _state, value))
                {
                    NotifyPropertyChanged(nameof(IsOnline));
                }
            }
        }

        [JsonProperty(PropertyName = "capturing")]
        public bool Capturing { get; set; }

        [JsonProperty(PropertyName = "recording")]
        public bool Recording { get; set; }

        [JsonProperty(PropertyName = "recorded")]
        public bool Recorded { get; set; }

        [JsonProperty(PropertyName = "live")]
        public bool Live { get; set; }

        [JsonProperty(PropertyName = "index")]
        public int? Index { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore, Json.NET skips a JSON null on reading, so an existing
        /// Number is kept, and it omits Number on writing while it is null.
        /// </summary>
        [JsonProperty(PropertyName = "number", NullValueHandling = NullValueHandling.Ignore)]
        public int? Number
        {
            get => _number;
            set => Set(ref _number, value);
        }

        [JsonProperty(PropertyName = "retention_limit")]
        public int? RetentionLimit
        {
            get => _retentionLimit;
            set => Set(ref _retentionLimit, value);
        }

        [JsonProperty(PropertyName = "pruning_threshold")]
        public int? PruningThreshold
        {
            get => _pruningThreshold;
            set => Set(ref _pruningThreshold, value);
        }

        [JsonProperty(PropertyName = "data_interfaces")]
        public IList<ISerDataInterface> DataInterfaces
        {
            // Each read builds a new list, so changes to the returned list are not stored. Assign
            // through the setter instead, as OnDeserialized does.
            get
            {
                // Entries that are not SerResourceBase are dropped from the result. The Select
                // side effect, which copies the current Client onto each entry, runs when ToList
                // enumerates it, so every read re-stamps Client.
                var serializableInterfaces = _dataInterfaces?.OfType<SerResourceBase>().Select(p =>
                {
                    p.Client = Client;
                    return p;
                });
                return serializableInterfaces?.Cast<ISerDataInterface>().ToList();
            }
            set => _dataInterfaces = value;
        }

        [JsonProperty(PropertyName = "type")]
        public DataSourceType DataSourceType { get; set; }

        /// <summary>
        /// The "_embedded" block from the payload. It may be null, so every reader below goes
        /// through null-conditional access.
        /// </summary>
        [JsonProperty(PropertyName = "_embedded")]
        public SerDataSourceEmbeddedResources EmbeddedResources { get; set; }

        #endregion

        #region Convenience properties (not provided by serenity)


        /// <summary>
        /// These four are copied from EmbeddedResources by SetConvenienceProperties during
        /// deserialization. RefreshEmbeddedDevice writes EmbeddedResources.Device, not
        /// EmbeddedDevice.
        /// </summary>
        public ISerDevice EmbeddedDevice { get; private set; }
        public ISerPtzController EmbeddedPtzController { get; private set; }
        public ISerMember Member { get; private set; }
        public ISerResourceMeta EmbeddedResourceMeta { get; private set; }

        /// <summary>
        /// Set true when the embedded ResourceRels has any item at all, linked or not.
        /// GetAudioDataSourceAsync, by contrast, picks only a linked relation, so HasAudio can be
        /// true while no audio source is found.
        /// </summary>
        public virtual bool HasAudio { get; private set; }
        /// <summary>
        /// Cached by GetAudioDataSourceAsync, which returns it straight away once set.
        /// </summary>
        public ISerDataSource AudioDataSource { get; internal set; }
        public virtual bool HasMetadata => GetMetadataDataSourceIds.Any();
        public ISerDataSource MetadataDataSource { get; set; }

        public object UIData
        {
            get => _uiData;
            set => Set(ref _uiData, value);
        }

        /// <summary>
        /// Set in SetConvenienceProperties from whether an EDGE_CLIPS link exists. GetClipsAsync
        /// with edge: true needs that same link.
        /// </summary>
        public bool SupportsEdgeStorage { get; private set; }

        public IList<ISerPriorFieldValue> HistoricalNames
        {
            get
            {
                // Returns the prior values recorded for the "name" field. When the meta or that
                // key is absent, a new empty list is returned, never null.
                if (EmbeddedResourceMeta?.PriorFieldValues?.ContainsKey("name") == true)
                {
                    return EmbeddedResourceMeta.PriorFieldValues["name"];
                }
                return new List<ISerPriorFieldValue>();
            }
        }

        #region Device Info Properties

        /// <summary>
        /// An immersive device reports false here even when its type is PanTiltZoom. With no
        /// DeviceInfo the result is false.
        /// </summary>
        public bool IsPTZ => DeviceInfo != null &&
                             DeviceInfo.DeviceType == StreamingDeviceType.PanTiltZoom && !DeviceInfo.IsImmersive;

        /// <summary>
        ///     Determine if DataSource is active and currently in `Live View` state
        /// </summary>
        public bool IsOnline => string.Equals(State, "Online", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Changed only through RefreshAlarmStatus, and Set raises the change notification.
        /// </summary>
        public bool IsAlarmActive
        {
            get => _isAlarmActive;
            private set => Set(ref _isAlarmActive, value);
        }

        private bool _isAlarmActive;

        public int DeviceType
        {
            // Zero means not computed. Non-zero results are stored in _deviceType, but a device
            // that is neither encoder, immersive nor PTZ yields 0, so GetDeviceType runs again on
            // every read. It reads DeviceInfo, which SetDeviceInfo fills during deserialization.
            get
            {
                if (_deviceType == 0)
                {
                    _deviceType = GetDeviceType();
                }

                return _deviceType;
            }
        }

        private int _deviceType;

        /// <summary>
        /// The text after the final '/' of the DEVICE link, set in SetConvenienceProperties. It
        /// stays null when there is no such link.
        /// </summary>
        public string DeviceId { get; private set; }

        /// <summary>
        ///     Determine if DataSource has clips
        /// </summary>
        public bool HasClips => Links.ContainsKey(LinkKeys.CLIPS);

        /// <summary>
        ///     Determine if DataSource has It's own Ptz Controller
        /// </summary>
        public bool HasPtzController => Links.ContainsKey(LinkKeys.PTZ_CONTROLLER);

        /// <summary>
        /// Replaced only by a successful SnapShot call, so a failed fetch leaves the previous image
        /// in place.
        /// </summary>
        public BitmapImage LastSnapShot { get; set; }

        /// <summary>
        /// True when a MEMBER link is present; set in OnDeserialized.
        /// </summary>
        public bool IsAggregated { get; private set; }

        /// <summary>
        /// Gets an value indicating whether pixel search is enabled.
        /// </summary>
        public bool IsPixelSearchEnabled => Links.ContainsKey(LinkKeys.PIXEL_SEARCH);


        /// <summary>
        /// Set once by SetDeviceInfo when still null, and overwritten by
        /// EnsurePtzCapabilitiesAreAccurate.
        /// </summary>
        public IStreamingDeviceInfo DeviceInfo { get; private set; }

        #endregion

        public void RefreshAlarmStatus()
        {
            // With no callback registered, IsAlarmActive keeps its current value. OnDeserialized
            // calls this method first.
            if (SerDataSourceHelper.CheckAlarmStatusCallback != null)
            {
                IsAlarmActive = SerDataSourceHelper.CheckAlarmStatusCallback(this);
            }
        }

        public async Task<ISerPtzController> GetPtzControllerFromCache()
        {
            // Only a non-null controller stays cached. When the server returns null, each later
            // call asks the server again.
            return _ptzController ?? (_ptzController = await GetPtzControllerFromServer());
        }

        public async Task<ISerPtzController> GetPtzControllerFromServer()
        {
            // Returns null when there is no PTZ_CONTROLLER link. This method never touches
            // _ptzController, so use GetPtzControllerFromCache when the cache should be filled.
            var ptzControllerOption =
                await this.ActOnOptionalLinkAsync(LinkKeys.PTZ_CONTROLLER, async (link) =>
                                                      await Client.GetSerenityResourceAsync<SerPtzController>(link,
                                                          new Dictionary<string, string>
                                                          {
                                                              {"qf", "z,locked"}
                                                          }));

            return ptzControllerOption.ValueOrDefault;
        }

        public async Task EnsurePtzCapabilitiesAreAccurate()
        {
            // Runs only when the server sent no capabilities, a PTZ link exists, the controller is
            // not cached yet and the source is online. Once the controller is cached, later calls
            // do nothing.
            if (Capabilities == null &&
                HasPtzController &&
                _ptzController == null &&
                IsOnline)
            {
                // The controller is loaded first so that the recognizer, run next on this
                // instance, finds it already cached.
                await GetPtzControllerFromCache();
                DeviceInfo = DEVICE_RECOGNIZER.Recognize(this);
            }
        }


        public async Task<ISerDevice> GetDevice()
        {
            // Fetches a fresh device on every call and returns null when there is no DEVICE link.
            // This method adds no exception handling of its own.
            var deviceOption = await this.ActOnOptionalLinkAsync(LinkKeys.DEVICE,
                                         async (link) => await Client.GetSerenityResourceAsync<SerDevice>(link));

            return deviceOption.ValueOrDefault;
        }

        /// <summary>
        ///     Fetch a fresh embedded device using the existing device uri and store the
        ///     reference in the embedded resources.
        /// </summary>
        public async Task RefreshEmbeddedDevice()
        {
            // GetDevice yields a SerDevice or null, so the cast holds. EmbeddedResources must be
            // non-null here.
            var device = await GetDevice();
            EmbeddedResources.Device = (SerDevice) device;
        }

        public async Task<BitmapImage> SnapShot(int width = 0)
        {
            // Any width of 0 or less sends no width parameter. The method returns null when there
            // is no snapshot link, no bytes, or any exception, and it logs instead of throwing.
            try
            {
                byte[] bytes = null;
                if (Links.TryGetValue(LinkKeys.SNAPSHOT, out var snapshotLink))
                {
                    Dictionary<string, string> queryParams = null;
                    // For example, width 320 adds "width"="320" to the request.
                    if (width > 0)
                    {
                        queryParams = new Dictionary<string, string>();
                        queryParams["width"] = width.ToString();

                    }
                    var serByteArray =
                        await Client.GetSerenityResourceAsync<SerByteArray>(snapshotLink, queryParams,
                            ResponseType.IMAGE);
                    bytes = serByteArray.Bytes;
                }

                if (bytes != null)
                {
                    BitmapImage snapshot =
                        new BytesToBitmapImageConverter().Convert(bytes);
                    // A frozen BitmapImage can be read from threads other than the one that
                    // created it, which the WPF UI needs when the fetch resumes off the
                    // dispatcher.
                    if (snapshot != null && !snapshot.IsFrozen && snapshot.CanFreeze)
                        snapshot.Freeze();
                    LastSnapShot = snapshot;
                    return snapshot;
                }
            }
            catch (SerenityException exception)
            {
                // A 404 gets a short debug line without the exception. Other server errors log the
                // HTTP and server codes together with the exception.
                if (exception.HttpCode == HttpStatusCode.NotFound)
                {
                    Log.Debug("Snapshot not found for " + Name);
                }
                else
                {
                    Log.DebugException(
                        $"Failed to obtain a snapshot from {Name}: {exception.HttpCode} {exception.Code}", exception);
                }
            }
            catch (Exception exception)
            {
                // safely ignore all exceptions at this point, as it updates periodically anyway.
                Log.DebugException("Failed to obtain a snapshot from this datasource", exception);
            }

            return null;
        }

        public bool CanSnapShot()
        {
            // Checks only that the link exists. SnapShot can still return null when the request
            // fails.
            return Links.ContainsKey(LinkKeys.SNAPSHOT);
        }

        public async Task<IList<ISerClip>> GetClipsAsync(ClipType type, DateTime? startTimeUtc,
                                                         DateTime? endTimeUtc,
                                                         IDictionary<string, string> queryParams = null,
                                                         bool edge = false)
        {
            // The result is never null: it is empty when the link is missing or the response has
            // no items. Request exceptions are not caught here.
            var results = new List<ISerClip>();

            // edge selects the edge-storage relation, whose presence SupportsEdgeStorage reports.
            string link = edge ? LinkKeys.EDGE_CLIPS : LinkKeys.CLIPS;

            if (Links.TryGetValue(link, out var clipsLink))
            {
                // A caller-supplied dictionary is modified in place. If it is reused, the event
                // and time keys from one call carry into the next, so a later ClipType.All call
                // keeps the earlier event value.
                queryParams = queryParams ?? new Dictionary<string, string>();
                if (type != ClipType.All)
                {
                    queryParams["event"] = type.ToString();
                }

                // A caller's own sort value wins. Otherwise clips come newest first.
                if (!queryParams.ContainsKey("sort"))
                {
                    queryParams["sort"] = "start_time-desc";
                }

                if (startTimeUtc != null)
                {
                    // Times are sent only when given, so null on either side leaves that end of
                    // the search open.
                    queryParams["search_start_time"] = startTimeUtc.Value.ToSerenityUTCString();
                }

                if (endTimeUtc != null)
                {
                    queryParams["search_end_time"] = endTimeUtc.Value.ToSerenityUTCString();
                }

                var clipList = await Client.GetSerenityResourceAsync<SerClips>(clipsLink, queryParams);

                if (clipList?.Items != null && clipList.Items.Count > 0)
                {
                    // Each clip receives this Client so that it can make its own requests later.
                    var list = new List<SerClip>(clipList.Items);
                    for (var i = 0; i < list.Count; i++)
                    {
                        list[i].Client = Client;
                    }

                    results.AddRange(list);
                }
            }

            return results;
        }

        public async Task<ISerMember> GetMember()
        {
            var optionalMember =
                await this.ActOnOptionalLinkAsync(LinkKeys.MEMBER,
                                  async (link) => await Client.GetSerenityResourceAsync<SerMember>(link));
            // Member is replaced only when the fetch returns a value. A missing link therefore
            // returns the Member already taken from the embedded resources.
            if (optionalMember.HasValue)
            {
                Member = optionalMember.Value;
            }

            return Member;
        }

        /// <summary>
        /// Null when EmbeddedResources, DataStorage or Items is missing. Otherwise each read builds
        /// a new list.
        /// </summary>
        public IList<ISerDataStorage> EmbeddedDataStorages =>
            EmbeddedResources?.DataStorage?.Items?.ToList<ISerDataStorage>();

        #endregion

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled
        {
            get => _enabled;
            set => Set(ref _enabled, value);
        }
        public bool IsAuthenticated
        {
            get
            {
                // A missing embedded device or status counts as authenticated. Only an explicit
                // Unauthenticated status makes this false.
                if (EmbeddedDevice != null && EmbeddedDevice.Status != null && EmbeddedDevice.Status.Contains(DeviceStatus.Unauthenticated))
                {
                    return false;
                }
                return true;
            }
        }
        public bool IdInconsistent
        {
            get
            {
                // False unless the embedded device status explicitly lists IdInconsistent.
                if (EmbeddedDevice != null && EmbeddedDevice.Status != null && EmbeddedDevice.Status.Contains(DeviceStatus.IdInconsistent))
                {
                    return true;
                }
                return false;
            }
        }

        #region Serialized properties

        [JsonProperty(PropertyName = "linked_ptz_info")]
        public IList<ISerLinkedPtzInfo> LinkedPtzInfo { get; set; }

        /// <summary>
        /// Null means the payload had no capabilities field. EnsurePtzCapabilitiesAreAccurate acts
        /// only in that case.
        /// </summary>
        [JsonProperty(PropertyName = "capabilities")]
        public IList<DataSourceCapability> Capabilities { get; set; }

        #endregion

        #region Convenience properties (not provided by serenity)

        public ISerAnalyticConfigs EmbeddedAnalyticConfigs => EmbeddedResources?.AnalyticConfigs;

        #endregion

        #region Read only properties/functions

        public async Task<IList<ISerDataSession>> GetDataSessionsAsync()
        {
            // Returns null when the link is missing or the request fails, and an empty list when
            // the response has no items. Callers can tell these cases apart.
            if (Links.TryGetValue(LinkKeys.DATA_SESSIONS, out string dataSessionLink))
            {
                try
                {
                    var response =
                        await Client.GetSerenityResourceAsync<SerDataSessions>(dataSessionLink);

                    var serDataSessions = new List<ISerDataSession>();
                    if (response?.Items != null)
                    {
                        foreach (var serDataSession in response.Items)
                        {
                            serDataSession.Client = Client;
                            serDataSessions.Add(serDataSession);
                        }
                    }

                    return serDataSessions;
                }
                catch (Exception ex)
                {
                    Log.DebugException("Unable to retrieve data sessions from the server",
                        ex); // Do not need to warn the user of this exception. This feature/function is not supported for all data sources
                }
            }

            return null;
        }

        /// <summary>
        ///     Get multiview from server
        /// </summary>
        public async Task<ISerMultiview> GetMultiviewAsync()
        {
            // Failures inside the request are logged and turned into null, so the caller gets null
            // for both a missing link and a failed fetch.
            var multiviewCallinOption =
                await this.ActOnOptionalLinkAsync(LinkKeys.MULTIVIEW, async (link) =>
                {
                    try
                    {
                        return await Client.GetSerenityResourceAsync<SerMultiview>(link);
                    }
                    catch (Exception ex)
                    {
                        Log.DebugException("Unable to retrieve multiview from the server", ex);
                        return null;
                    }
                });

            return multiviewCallinOption.ValueOrDefault;
        }

        public async Task<IList<ISerDataStorage>> GetAllDataStoragesAsync(bool forceRefresh)
        {
            // Without the link, the current cache is returned as is, possibly empty. The
            // commissioned-only filter is always added.
            if (Links.TryGetValue(LinkKeys.ALL_DATA_STORAGES, out string dataStoragesLink))
            {
                // Reloads when forced or when nothing is cached. A server reply with no entries
                // leaves the cache empty, so the next call fetches again.
                if (forceRefresh || _allDataStorages.Count == 0)
                {
                    var queryParams = new Dictionary<string, string>();
                    SerDataStorages.AddCommissionedOnlyFilter(queryParams);
                    try
                    {
                        var response =
                            await Client.GetSerenityResourceAsync<SerDataStorages>(dataStoragesLink, queryParams);

                        // Clearing happens after the request returns, so a request that throws
                        // leaves the earlier entries in place.
                        _allDataStorages.Clear();
                        foreach (var serDataStorage in response.Items)
                        {
                            serDataStorage.Client = Client;
                            _allDataStorages.Add(serDataStorage);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.DebugException(ex);
                    }
                }
            }

            return _allDataStorages;
        }

        public async Task<IList<ISerDataStorage>> GetDataStoragesAsync(bool forceRefresh)
        {
            // Same flow as GetAllDataStoragesAsync, but it uses the DATA_STORAGES link and the
            // _dataStorages cache.
            if (Links.TryGetValue(LinkKeys.DATA_STORAGES, out string dataStoragesLink))
            {
                if (forceRefresh || _dataStorages.Count == 0)
                {
                    var queryParams = new Dictionary<string, string>();
                    SerDataStorages.AddCommissionedOnlyFilter(queryParams);
                    try
                    {
                        var response =
                            await Client.GetSerenityResourceAsync<SerDataStorages>(dataStoragesLink, queryParams);

                        _dataStorages.Clear();
                        foreach (var serDataStorage in response.Items)
                        {
                            serDataStorage.Client = Client;
                            _dataStorages.Add(serDataStorage);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.DebugException(ex);
                    }
                }
            }

            return _dataStorages;
        }

        /// <summary>
        ///     Fetches the single audio data source for this data source
        /// </summary>
        /// <param name="dataSources">
        ///     Existing data sources that can be checked (so we won't need to make additional serenity calls)
        ///     when trying to link to more data sources. Set to NULL to not use it at all
        /// </param>
        public async Task<ISerDataSource> GetAudioDataSourceAsync(
            IEnumerable<ISerDataSource> dataSources = null)
        {
            // Lookup order: the cached AudioDataSource, then the first linked relation, then a
            // matching id in dataSources, and finally a server fetch. Whatever is found is cached
            // in AudioDataSource.
            if (AudioDataSource != null)
            {
                return AudioDataSource;
            }

            // The relation is read before ResourceRels is cleared just below. After the first
            // call, later calls cannot find it again, so a missing audio relation keeps returning
            // null without a request.
            var audioRel = EmbeddedResources?.ResourceRels?.Items?.FirstOrDefault(audio => audio.Linked);

            if (EmbeddedResources != null)
            {
                // Set the resource rels to null, we'll never need them, and this speeds up calls to SerResourceRels.GetAssociatedLinkedResources()
                EmbeddedResources.ResourceRels = null;
            }

            if (audioRel == null || !audioRel.Links.ContainsKey(SerResourceRel.RESOURCE_LINK))
            {
                return null;
            }

            if (dataSources != null)
            {
                // Matching by ID against sources already loaded avoids one request per data
                // source.
                AudioDataSource =
                    dataSources.FirstOrDefault(dataSource => dataSource.ID == audioRel.ResourceRef.Id);
                if (AudioDataSource != null)
                {
                    return AudioDataSource;
                }
            }

            // data sources did not have it, need to go get it
            AudioDataSource =
                await Client.GetSerenityResourceAsync<SerDataSource>(audioRel.Links[SerResourceRel.RESOURCE_LINK], null,
                    ResponseType.JSON, true);

            return AudioDataSource;
        }

        public string GetAudioDataSourceId()
        {
            // Prefers the resolved source. The fallback reads ResourceRels, which
            // GetAudioDataSourceAsync sets to null, so after a failed lookup this method returns
            // null.
            if (AudioDataSource != null)
            {
                return AudioDataSource.ID;
            }

            return EmbeddedResources?.ResourceRels?.Items?.FirstOrDefault(audio => audio.Linked)?.ResourceRef?.Id;
        }

        public async Task<IList<ISerTag>> GetTags()
        {
            // Tags come from the client's cached system when it implements ISerSystemInternal.
            // Otherwise the result is an empty list, never null.
            var cachedSystem = Client.CachedSystem as ISerSystemInternal;
            if (cachedSystem != null)
                return await cachedSystem.GetDataSourceTags(this);
            else
                return new List<ISerTag>();
        }

        #endregion

        #region Call in functions

        public async Task<ISerConfigMotion> GetConfigMotionAsync()
        {
            // Returns null when the CONFIG link is missing, the response is null, or the request
            // fails. Failures are logged only at debug level.
            if (Links.TryGetValue(LinkKeys.CONFIG, out string configLink))
            {
                try
                {
                    // Filters.CONFIG_MOTION is paired with reading .Motion from the response.
                    return
                        (await Client.GetSerenityResourceAsync<SerDataSourceConfig>(configLink, Filters.CONFIG_MOTION))
                        ?.Motion;
                }
                catch (SerenityException exception)
                {
                    Log.DebugException($"{exception.SerenityError} {exception.Code}", exception);
                }
                catch (Exception exception)
                {
                    Log.DebugException(exception);
                }
            }

            return null;
        }

        /// <summary>
        ///     Calls in for the DataSource's current Ptz config.
        /// </summary>
        /// <returns> The current Ptz configuration if it exists. </returns>
        public async Task<ISerConfigPtz> GetConfigPtzAsync()
        {
            // Same shape as GetConfigMotionAsync, but it goes through ActOnOptionalLinkAsync and
            // logs failures at error level. The caller gets null for a missing link, an empty
            // response or an error.
            var configPtzOption = await this.ActOnOptionalLinkAsync(LinkKeys.CONFIG,
                                              async (link) =>
                                              {
                                                  try
                                                  {
                                                      return
                                                          (await Client
                                                                  .GetSerenityResourceAsync<SerDataSourceConfig>(link,
                                                                      Filters.CONFIG_PTZ))
                                                          ?.Ptz;
                                                  }
                                                  catch (SerenityException exception)
                                                  {
                                                      Log.Error(
                                                          $"{exception.SerenityError} {exception.Code}",
                                                          exception);
                                                  }
                                                  catch (Exception ex)
                                                  {
                                                      Log.Error("Error getting DataSource config", ex);
                                                  }

                                                  return null;
                                              });

            return configPtzOption.ValueOrDefault;
        }

        /// <summary>
        ///     Calls in for the DataSource's current smart compression config.
        /// </summary>
        /// <returns> The current smart compression configuration if it exists. </returns>
        public async Task<ISerConfigSmartCompression> GetConfigSmartCompressionAsync()
        {
            // Same shape as GetConfigPtzAsync, with the smart compression filter and the property
            // read back from the response.
            var smartCompressionOption = await this.ActOnOptionalLinkAsync(LinkKeys.CONFIG,
                                                     async (link) =>
                                                     {
                                                         try
                                                         {
                                                             return
                                                                 (await Client
                                                                         .GetSerenityResourceAsync<
                                                                             SerDataSourceConfig>(link,
                                                                             Filters.CONFIG_SMART_COMPRESSION))
                                                                 ?.SmartCompression;
                                                         }
                                                         catch (SerenityException exception)
                                                         {
                                                             Log.Error(
                                                                 $"{exception.SerenityError} {exception.Code}",
                                                                 exception);
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             Log.Error("Error getting DataSource config", ex);
                                                         }

                                                         return null;
                                                     });

            return smartCompressionOption.ValueOrDefault;
        }

        /// <summary>
        ///     Calls in for the DataSource's current video encoding configs.
        /// </summary>
        /// <returns> The current video encoding configurations if it exists. </returns>
        public async Task<List<ISerConfigVideoEncoding>> GetConfigVideoEncodingsAsync()
        {
            // A missing CONFIG link gives a new empty list through ValueOr. Errors inside the
            // request are logged at error level.
            var videoEncodingsOption = await this.ActOnOptionalLinkAsync(LinkKeys.CONFIG,
                                                   async (link) =>
                                                   {
                                                       try
                                                       {
                                                           return
                                                               (await Client
                                                                       .GetSerenityResourceAsync<SerDataSourceConfig>(
                                                                           link,
                                                                           Filters.CONFIG_VIDEO_ENCODINGS))
                                                               ?.VideoEncodings?.ToList<ISerConfigVideoEncoding>();
                                                       }
                                                       catch (SerenityException exception)
                                                       {
                                                           Log.Error(
                                                               $"{exception.SerenityError} {exception.Code}",
                                                               exception);
                                                       }
                                                       catch (Exception ex)
                                                       {
                                                           Log.Error("Error getting DataSource config", ex);
                                                       }

                                                       return null;
                                                   });

            return videoEncodingsOption.ValueOr(new List<ISerConfigVideoEncoding>());
        }

        /// <summary>
        ///     Returns the analytic config of the data source, if it has one.
        /// </summary>
        public async Task<ISerAnalyticConfigs> GetAnalyticConfigsAsync()
        {
            if (Links.TryGetValue(LinkKeys.ANALYTIC_CONFIGS, out string link))
            {
                // Returns null when the link is missing, the response is null, or the request
                // throws. On success the result gets this Client so it can make its own requests.
                ISerAnalyticConfigs analyticConfigResult = null;
                try
                {
                    analyticConfigResult = await Client.GetSerenityResourceAsync<SerAnalyticConfigs>(link);
                    if (analyticConfigResult == null)
                    {
                        return null;
                    }

                    ((SerAnalyticConfigs)analyticConfigResult).Client = Client;
                }
                catch (Exception exception)
                {
                    Log.DebugException("Unable to retrieve analytic config from data source.", exception);
                }

                return analyticConfigResult;
            }

            return null;
        }

        /// <summary>
        ///     Returns a list of the analytic sessions of the data source, if it has any
        /// </summary>
        /// <returns>A complete list of analytic sessions associated with the data source</returns>
        /// <remarks>
        ///     We make an individual call for each analytic session's configuration and behaviors to be able to recognize
        ///     them for partial views
        /// </remarks>
        public async Task<List<ISerAnalyticSession>> GetAnalyticSessionsAsync()
        {
            // Returns an empty list when there is no ANALYTIC_SESSIONS link. Every page is
            // requested with the same embed parameter so that device, data source and analytic
            // config come back inline.
            return (await this.ActOnOptionalLinkAsync(LinkKeys.ANALYTIC_SESSIONS, async (link) =>
            {
                var analyticSessionsList = new List<ISerAnalyticSession>();

                try
                {
                    var queryParams = new Dictionary<string, string>
                    {
                        ["embed"] =
                        "{\"/dranetia/rel/device\":{},\"/dranetia/rel/data_source\":{},\"/dranetia/rel/analytic_config\":{}}",
                    };

                    // Pages are followed until the link is null, blank, or unchanged. For example,
                    // pages A then B where B names itself as next: after B, NextLink equals link,
                    // so the loop stops.
                    while (!string.IsNullOrWhiteSpace(link))
                    {
                        var analyticSessionsResults = await Client.GetSerenityResourceAsync<SerAnalyticSessions>(link, queryParams);
                        if (analyticSessionsResults != null)
                        {
                            if (analyticSessionsResults.AnalyticSessions != null)
                            {
                                // We need to set each resources to the client
                                foreach (var analyticSession in analyticSessionsResults.AnalyticSessions)
                                {
                                    // Only sessions whose config is a SerAnalyticConfig get Client
                                    // set on the config and on each non-null behavior. Other
                                    // sessions are still added to the list.
                                    if (analyticSession.SerAnalyticConfig is SerAnalyticConfig analyticConfig)
                                    {
                                        analyticConfig.Client = Client;
                                        foreach (var analyticBehavior in analyticConfig.AnalyticBehaviors)
                                        {
                                            if (analyticBehavior != null)
                                            {
                                                ((SerAnalyticBehavior)analyticBehavior).Client = Client;
                                            }
                                        }
                                    }
                                }
                                analyticSessionsList.AddRange(analyticSessionsResults.AnalyticSessions);
                            }

                            // Check for pagination
                            link = analyticSessionsResults.CollectionHeader?.NextLink != link
                                       ? analyticSessionsResults.CollectionHeader?.NextLink
                                       : null;
                        }
                        else
                        {
                            link = null;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // An error stops paging, but the sessions gathered from earlier pages are
                    // still returned.
                    Log.DebugException("Unable to retrieve analytic sessions list from data source.", exception);
                }

                return analyticSessionsList;
            })).ValueOr(new List<ISerAnalyticSession>());
        }

        /// <summary>
        ///     Creates a new pixel search on the associated data source.
        /// </summary>
        /// <param name="rows">The number of rows in the grid.</param>
        /// <param name="columns">The number of columns in the grid.</param>
        /// <param name="startTime">The start time for the search.</param>
        /// <param name="endTime">The end time for the search.</param>
        /// <param name="zones">A set of rectangles from which to search.</param>
        /// <returns>The configuration of the new pixel search.</returns>
        public async Task<ISerPixelSearch> CreateNewPixelSearch(int rows, int columns, DateTime startTime,
                                                                DateTime endTime, IEnumerable<Int32Rect> zones)
        {
            // WPF Int32Rect X and Y map to Left and Top. The POST asks for an exception on a bad
            // HTTP status, and nothing here catches it, so failures reach the caller.
            var newPixelSearch = new SerNewPixelSearch { Zones = zones.Select(r => new SerRect { Height = r.Height, Width = r.Width, Top = r.Y, Left = r.X }).ToList(), Columns = columns, Rows = rows, SearchStartTime = startTime, SearchEndTime = endTime };
            return (await this.ActOnRequiredLinkAsync(LinkKeys.PIXEL_SEARCH,
                async link => await Client.PostAndGetSerenityResourceAsync<ISerNewPixelSearch, SerPixelSearch>(link, newPixelSearch, addTransactionGuid: true, throwExceptionOnBadHttpStatus: true, transactionLoggingEnabled: true))).Value;
        }

        /// <summary>
        /// Gets the video rel resource collection
        /// </summary>
        public async Task<SerResourceRels> GetVideoRels()
        {
            // Returns null when the link is missing or the request fails. A response with null
            // Items is returned without any Client being set.
            if (Links.TryGetValue(LinkKeys.VIDEO_RELS, out string videoRelsLink))
            {
                try
                {
                    var videoRels =
                        await Client.GetSerenityResourceAsync<SerResourceRels>(videoRelsLink);
                    foreach (var resourceRel in videoRels?.Items ?? new List<SerResourceRel>())
                        resourceRel.Client = Client;
                    return videoRels;
                }
                catch (SerenityException exception)
                {
                    Log.DebugException($"{exception.SerenityError} {exception.Code}", exception);
                }
                catch (Exception exception)
                {
                    Log.DebugException(exception);
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Static and shared by every instance. It feeds InstanceID.
        /// </summary>
        private static int Counter = 0;

        protected override void OnDeserialized()
        {
            // Order matters here. SetConvenienceProperties assigns the embedded device, controller
            // and member before SetDeviceInfo hands this instance to the recognizer.
            base.OnDeserialized();

            RefreshAlarmStatus();
            SetConvenienceProperties();
            SetDeviceInfo();
            IsAggregated = Links.ContainsKey(LinkKeys.MEMBER);
            // Raising a change named after this method lets listeners react once to a whole
            // refresh instead of watching each field.
            NotifyPropertyChanged(nameof(OnDeserialized));

            // Reading DataInterfaces goes through the getter, which stamps Client and drops
            // non-SerResourceBase entries before the WSS filter runs.
            if (DataInterfaces != null)
            {
                // Don't expose WSS transports, these interfaces are only to support legacy alarm and motion
                DataInterfaces = DataInterfaces.Where(di => di.Protocol != StreamProtocol.WSS).ToList();
            }

            //Clear the cached resource limits since they will either be null or stale and fetched on demand later
            Limits = null;
        }

        protected override object GetEditResource()
        {
            // Only these five values are saved, and every other property is ignored by SaveAsync.
            // Name goes through its getter, so a null name is sent as the IP.
            return new SerEditDataSourceRequest(Name, Number, Enabled, RetentionLimit, PruningThreshold);
        }

        public override async Task<SerenityResponse> SaveAsync()
        {
            // Any exception, including one thrown while building the edit resource, becomes a
            // failed SerenityResponse instead of propagating.
            try
            {
                var resource = GetEditResource();
                return await SaveAsyncCore(resource);
            }
            catch (Exception exception)
            {
                return new SerenityResponse(false, exception);
            }
        }

        protected override void ClientChanged()
        {
            // The casts rely on the cache entries coming from SerDataStorages responses and on the
            // embedded controller being a SerPtzController.
            foreach (var dataStorage in _dataStorages)
            {
                ((SerDataStorage) dataStorage).Client = Client;
            }

            if (EmbeddedPtzController != null)
            {
                ((SerPtzController) EmbeddedPtzController).Client = Client;
            }

            base.ClientChanged();
        }

        private void SetConvenienceProperties()
        {
            // EmbeddedResourceMeta defaults to an empty SerResourceMeta, so readers such as
            // HistoricalNames find an object even when the payload had none.
            Member = EmbeddedResources?.Member;
            EmbeddedDevice = EmbeddedResources?.Device;
            EmbeddedPtzController = EmbeddedResources?.PtzController;
            EmbeddedResourceMeta = EmbeddedResources?.ResourceMeta ?? new SerResourceMeta();

            // DEVICE Id is the last segment in the link
            var deviceLink = GetLink(LinkKeys.DEVICE).ValueOrDefault;
            if (deviceLink != null)
            {
                // For a link ending in "/abc", DeviceId becomes "abc". A trailing '/' would give
                // an empty string.
                var segments = deviceLink.Split('/');
                DeviceId = segments.Last();
            }

            SupportsEdgeStorage = GetLink(LinkKeys.EDGE_CLIPS).HasValue;

            // Counts every relation, linked or not.
            HasAudio = EmbeddedResources?.ResourceRels?.Items?.Any() == true;

            UpdateMetadataDataSourceIds();
        }

        private void UpdateMetadataDataSourceIds()
        {
            // Clearing first keeps ids from an earlier payload from lingering.
            GetMetadataDataSourceIds.Clear();
            EmbeddedResources?.MetadataRels?.Items?.ForEach(res => GetMetadataDataSourceIds.Add(res.ResourceRef.Id));
        }

        #region Device Info

        private void SetDeviceInfo()
        {
            // Recognition runs only while DeviceInfo is null. EnsurePtzCapabilitiesAreAccurate is
            // the place that forces a fresh result.
            DeviceInfo = DeviceInfo ?? DEVICE_RECOGNIZER.Recognize(this);
        }

        private int GetDeviceType()
        {
            // Branch order decides the result: encoder first, then immersive, then PTZ. Within
            // each pair, online gives the odd value and offline the even one. For example, an
            // online immersive PTZ device returns 3, not 5. Any other device returns 0.
            var deviceType = 0;

            if (DeviceInfo.DeviceType == StreamingDeviceType.Encoder)
            {
                if (IsOnline)
                {
                    deviceType = 1;
                }
                else
                {
                    deviceType = 2;
                }
            }
            else if (DeviceInfo.IsImmersive)
            {
                if (IsOnline)
                {
                    deviceType = 3;
                }
                else
                {
                    deviceType = 4;
                }
            }
            else if (DeviceInfo.DeviceType == StreamingDeviceType.PanTiltZoom)
            {
                if (IsOnline)
                {
                    deviceType = 5;
                }
                else
                {
                    deviceType = 6;
                }
            }
            return deviceType;
        }

        #endregion

        public async Task RefreshDataInterfaces()
        {
            try
            {
                // Fetches this resource again through its "self" link and keeps only its
                // DataInterfaces. Once stored, the getter stamps this instance's Client on every
                // read.
                DataInterfaces = (await this.ActOnRequiredLinkAsync("self",
                                      async (link) => await Client.GetSerenityResourceAsync<SerDataSource>(link))).Value
                    .DataInterfaces;
            }
            catch (Exception ex)
            {
                // Since we are not broadcasting the event out, let's inform the developer of the error
                Log.WarnException("Could not update DataInterfaces for DataSource " + ID, ex);
            }
        }

        public override string ToString()
        {
            // Name (Number format)
            var dataSourceName =
                Number != null ? $"{Name} / {Number}" : Name;

            return string.IsNullOrEmpty(SystemName) ? dataSourceName : $"{SystemName} / {dataSourceName}";
        }

        public async Task<bool> GetIsAdvancedAnalyticsLicensedAsync()
        {
            ISerDevice parentDevice = null;

            // Prefers the embedded device so no request is needed. A failed fetch is logged and
            // leaves parentDevice null.
            if (EmbeddedDevice != null)
            {
                parentDevice = EmbeddedDevice;
            }
            else
            {
                try
                {
                    parentDevice = await GetDevice();
                }
                catch (Exception exception)
                {
                    Log.WarnException(exception);
                }
            }

            // True when the licensed features contain the EnumMember string of either the licensed
            // or the trial DNN feature. A missing device or feature list gives false.
            return (parentDevice?.LicensedFeatures?.Contains(FeatureName.ANLY_DRANETIA_DNN_LIC.GetEnumMemberValue()) ==
                    true ||
                    parentDevice?.LicensedFeatures?.Contains(
                        FeatureName.ANLY_DRANETIA_DNN_TRIAL_LIC.GetEnumMemberValue()) == true);
        }

        public async Task<IList<string>> GetAnalyticsConformance()
        {
            ISerDevice parentDevice = null;

            // Same device lookup as GetIsAdvancedAnalyticsLicensedAsync.
            if (EmbeddedDevice != null)
            {
                parentDevice = EmbeddedDevice;
            }
            else
            {
                try
                {
                    parentDevice = await GetDevice();
                }
                catch (Exception exception)
                {
                    Log.WarnException(exception);
                }
            }

            // Never null. An empty list covers a missing device, a missing list and an empty list.
            return parentDevice?.AnalyticConformance?.Any() == true
                       ? parentDevice.AnalyticConformance
                       : new List<string>();

        }

        public bool SupportsAnalyticConfigs()
        {
            // Checks only for the link, which GetAnalyticConfigsAsync also needs.
            return HasLink(LinkKeys.ANALYTIC_CONFIGS);
        }

        /// <summary>
        ///     Refresh the Resource Metadata
        /// </summary>
        public async Task UpdateResourceMeta()
        {
            // The assignments come after the await, so a request that throws leaves
            // EmbeddedResourceMeta, and therefore HistoricalNames, as they were.
            try
            {
                var responseOption = await
                    this.ActOnOptionalLinkAsync(LinkKeys.RESOURCE_META,
                        (link) => Client.GetSerenityResourceAsync<SerResourceMeta>(link));

                EmbeddedResourceMeta = responseOption.HasValue
                                           ? responseOption.Value
                                           : new SerResourceMeta();

                EmbeddedResourceMeta = responseOption.Value;
            }
            catch (Exception exception)
            {
                Log.DebugException(exception);
            }
        }

        /// <summary>
        /// Relation names used as keys into Links and passed to the link helpers.
        /// </summary>
        internal static class LinkKeys
        {
            public const string SNAPSHOT = "/dranetia/rel/snapshot";
            public const string PTZ_CONTROLLER = "/dranetia/rel/ptz_controller";
            public const string CLIPS = "/dranetia/rel/clips";
            public const string BOOKMARKS = "/dranetia/rel/bookmarks";
            public const string MEMBER = "/dranetia/rel/member";
            public const string DEVICE = "/dranetia/rel/device";
            public const string DATA_SESSIONS = "/dranetia/rel/data_sessions";
            public const string AUDIO = "/dranetia/rel/audio_rels";
            public const string VIDEO_RELS = "/dranetia/rel/video_rels";
            public const string METADATA = "/dranetia/rel/metadata_rels";
            public const string DATA_STORAGES = "/dranetia/rel/data_storages";
            public const string ALL_DATA_STORAGES = "/dranetia/rel/all_data_storages";
            public const string EDGE_CLIPS = "/dranetia/rel/edge_clips";
            public const string MULTIVIEW = "/dranetia/rel/multiview";
            public const string PIXEL_SEARCH = "/dranetia/rel/pixel_search";
            public const string CONFIG = "/dranetia/rel/config";
            public const string ANALYTIC_CONFIGS = "/dranetia/rel/analytic_configs";
            public const string ANALYTIC_SESSIONS = "/dranetia/rel/analytic_sessions";
            public const string RESOURCE_META = "/dranetia/rel/resource_meta";
        }

        /// <summary>
        /// Query-parameter sets passed to the CONFIG link. Each qf value is paired with the
        /// response property its caller reads back. These instances are shared by every call, so
        /// nothing should add keys to them.
        /// </summary>
        internal static class Filters
        {
            internal static readonly Dictionary<string, string> CONFIG_MOTION = new Dictionary<string, string>
            {
                ["qf"] = "motion"
            };

            internal static readonly Dictionary<string, string> CONFIG_PTZ = new Dictionary<string, string>
            {
                ["qf"] = "ptz"
            };

            internal static readonly Dictionary<string, string> CONFIG_SMART_COMPRESSION =
                new Dictionary<string, string>
                {
                    ["qf"] = "smart_compression"
                };

            internal static readonly Dictionary<string, string> CONFIG_VIDEO_ENCODINGS = new Dictionary<string, string>
            {
                ["qf"] = "video_encodings"
            };
        }
    }
}
