/*
 * Models one device resource from a REST service whose responses carry named link relations. JSON
 * deserialization fills the device, and its methods then read related resources or trigger actions
 * by following relations from its Links dictionary. After deserialization, OnDeserialized copies
 * the embedded child collections into typed lists, and OnError lets an unrecognised device type
 * fall back to Unknown instead of aborting the whole read. Most methods follow the same pattern:
 * look up a LinkKeys relation, call the shared Client, and attach that Client to any returned
 * child resources so they can make their own calls. A missing link or a caught exception becomes
 * null, false or an empty list after logging. The add-monitor link is the only state kept between
 * calls: it is fetched once and cached in a field.
 */
namespace Dranetia.Serenity.Resources
{
    using DeviceType = Dranetia.Serenity.Interfaces.DeviceType;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using System.Threading.Tasks;

    using Functional.Option;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Serialization;
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.Common.Model;
    using Dranetia.Serenity.Exceptions;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Transport;
    using Dranetia.Serenity.Resources.Custom;
    using Dranetia.Serenity.Resources.Requests;

    /// <summary>
    /// Only the properties whose setters call SetTracked go through the base class's tracking path.
    /// The rest are plain auto-properties, so assigning them bypasses it.
    /// </summary>
    internal class SerDevice : DirtyTrackingResource, ISerDevice, IModifiableResource
    {
        /// <summary>
        /// Cache for the add-monitor URL, filled by GetAddMonitorLink. It starts null, and after a
        /// lookup it holds either the link or an empty string when the monitors collection gave
        /// none.
        /// </summary>
        private string _addMonitorLink;
        /// <summary>
        /// Backing fields for the properties routed through SetTracked; they are read directly by
        /// the getters.
        /// </summary>
        private string _driverType;
        private string _hostname;
        private string _ip;
        private int? _port;
        private string _name;
        private string _username;
        private string _version;
        private string _password;

        /// <summary>
        /// The four embedded lists and EmbeddedLicense are filled only by OnDeserialized, from
        /// EmbeddedResources. Until then the lists are empty rather than null.
        /// </summary>
        public IList<ISerDataSource> EmbeddedDataSources { get; private set; } = new List<ISerDataSource>();

        public IList<ISerAlarmInput> EmbeddedAlarmInputs { get; private set; } = new List<ISerAlarmInput>();

        public IList<ISerRelayOutput> EmbeddedRelayOutputs { get; private set; } = new List<ISerRelayOutput>();

        public IList<ISerAccessPoint> EmbeddedAccessPoints { get; private set; } = new List<ISerAccessPoint>();

        /// <summary>
        /// Feature names the device could license. LicensedFeatures below holds the ones it
        /// currently has.
        /// </summary>
        [JsonProperty(PropertyName = "licensable_features")]
        public IList<string> LicensableFeatures { get; set; } = new List<string>();

        [JsonProperty(PropertyName = "licensed_features")]
        public IList<string> LicensedFeatures { get; set; } = new List<string>();

        internal SerDevice()
        {
            this.Port = null;
        }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        [JsonProperty(PropertyName = "commissioned")]
        public bool Commissioned { get; set; }

        [JsonProperty(PropertyName = "discovered")]
        public DateTime? Discovered { get; set; }

        [JsonProperty(PropertyName = "driver_data")]
        public string DriverData { get; set; }

        [JsonProperty(PropertyName = "driver_type")]
        public string DriverType { get => _driverType; set => SetTracked(ref _driverType, value); }

        [JsonProperty(PropertyName = "vendor")]
        public string Vendor { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "ip")]
        public string Ip { get => _ip; set => SetTracked(ref _ip, value); }

        [JsonProperty(PropertyName = "hostname")]
        public string Hostname { get => _hostname; set => SetTracked(ref _hostname, value); }

        /// <summary>
        /// Nullable so that a device without a port stays null instead of reading as 0.
        /// </summary>
        [JsonProperty(PropertyName = "port")]
        public int? Port { get => _port; set => SetTracked(ref _port, value); }

        [JsonProperty(PropertyName = "mac_address")]
        public string MacAddress { get; set; }

        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get => _name; set => SetTracked(ref _name, value); }

        [JsonProperty(PropertyName = "serial")]
        public string Serial { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        /// <summary>
        /// An unknown value for this member is caught by OnError and mapped to DeviceType.Unknown.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public DeviceType DeviceType { get; set; }

        [JsonProperty(PropertyName = "version")]
        public string Version { get => _version; set => SetTracked(ref _version, value); }

        [JsonProperty(PropertyName = "username")]
        public string Username { get => _username; set => SetTracked(ref _username, value); }

        [JsonProperty(PropertyName = "password")]
        public string Password { get => _password; set => SetTracked(ref _password, value); }

        [JsonProperty(PropertyName = "webapp_url")]
        public Uri WebAppUrl { get; set; }

        /// <summary>
        /// Nullable enum, so an absent status reason stays null instead of taking the enum's first
        /// value.
        /// </summary>
        [JsonProperty(PropertyName = "initialization_status_reason")]
        public DeviceInitializationStatusReason? DeviceInitializationStatusReason { get; set; }

        /// <summary>
        /// Raw "_embedded" block as it arrives in the response. OnDeserialized flattens it into the
        /// Embedded* lists and the license.
        /// </summary>
        [JsonProperty(PropertyName = "_embedded")]
        public SerDeviceEmbeddedResources EmbeddedResources { get; set; }
        public ISerLicense EmbeddedLicense { get; private set; }

        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET maps it by the member name "Status".
        /// </summary>
        public List<DeviceStatus> Status { get; set; }

        /// <summary>
        /// Each Has...Permission flag is derived only from whether the server included the matching
        /// link relation in this device's links. No separate permission call is made, so the flags
        /// reflect the links as they were when the device was read.
        /// </summary>
        [JsonIgnore]
        public bool HasManageAnalyticSessionsPermission => GetLink(LinkKeys.ANALYTIC_SESSIONS).HasValue;

        [JsonIgnore]
        public bool HasConfigPermission => GetLink(LinkKeys.CONFIGURATION).HasValue;

        [JsonIgnore]
        public bool HasResetPermission => GetLink(LinkKeys.RESET).HasValue;

        [JsonIgnore]
        public bool HasRebootPermission => GetLink(LinkKeys.REBOOT).HasValue;

        [JsonIgnore]
        public bool HasSoftwareUpdatePermission => GetLink(LinkKeys.UPDATE_SOFTWARE).HasValue;

        [JsonIgnore]
        public bool HasDeletePermission => GetLink(LinkKeys.DELETE).HasValue;

        [JsonProperty(PropertyName = "analytic_conformance")]
        public IList<string> AnalyticConformance { get; set; }

        /// <summary>
        /// Keeps patch bodies that carry a password out of the log. Traced cases: with _patch null,
        /// `_patch?.ContainsKey` is null, `!null` stays null, and `?? true` gives true, so logging
        /// is allowed. With a "password" key the result is !true = false. With a patch lacking that
        /// key it is true.
        /// </summary>
        protected override bool PatchContentShouldBeLogged => !_patch?.ContainsKey("password") ?? true;

        /// <summary>
        /// Fetches the configuration resource through the configuration link. It returns null both
        /// when the link is absent and when the request throws; only the second case is logged.
        /// </summary>
        public async Task<ISerConfig> GetConfigAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.CONFIGURATION, out string configLink))
                {
                    return await Client.GetSerenityResourceAsync<SerConfig>(configLink);
                }
            }
            catch (Exception)
            {
                Log.Error("Reason:" + "Config details of Device doesn't exist in the Vx System");
            }

            return null;
        }

        /// <summary>
        /// Returns null when the link is missing, the response has no Items, or the request fails.
        /// Otherwise every returned data source gets this device's Client before being handed back.
        /// </summary>
        public async Task<List<ISerDataSource>> GetDataSourcesAsync(IDictionary<string, string> queryParams = null)
        {
            if (Links.TryGetValue(LinkKeys.DATASOURCES, out string dataSourcesLink))
            {
                try
                {
                    // A caller-supplied dictionary is used as is, so the commissioned-only filter
                    // is added to the caller's own instance. A fresh one is created only when none
                    // was passed.
                    if (queryParams == null)
                    {
                        queryParams = new Dictionary<string, string>();
                    }

                    SerDataSources.AddCommissionedOnlyFilter(queryParams);

                    // allowCache lets the client answer from its cache, so a data source
                    // commissioned moments ago may not show up yet.
                    var dataSources = await Client.GetSerenityResourceAsync<SerDataSources>(dataSourcesLink, queryParams, allowCache: true);
                    if (dataSources?.Items != null)
                    {
                        List<ISerDataSource> dsList = new List<ISerDataSource>();
                        foreach (var ds in dataSources.Items)
                        {
                            ds.Client = Client;
                            dsList.Add(ds);
                        }

                        return dsList;
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to get DataSources.", ex);
                }
            }

            return null;
        }

        /// <summary>
        /// Never returns null: a missing link, a null response or an empty page all yield an empty
        /// list. Monitors are given this device's Client before being returned.
        /// </summary>
        public async Task<List<ISerMonitor>> GetMonitorsAsync(IDictionary<string, string> queryParams = null, bool allowCache = true)
        {
            List<ISerMonitor> listOfMonitors = new List<ISerMonitor>();
            // Failures raised while the monitors request runs are not caught by
            // GetSerMonitorsAsync and surface at this await.
            var monitors = await GetSerMonitorsAsync(queryParams, allowCache);
            if (monitors != null)
            {
                if (monitors.Items?.Count > 0)
                {
                    monitors.Items.ForEach(x => x.Client = Client);
                    listOfMonitors.AddRange(monitors.Items);
                }                
            }

            return listOfMonitors;
        }

        /// <summary>
        /// Posts a new monitor to the device's add-monitor link and reports whether the status code
        /// was a success. Only a SerenityException is caught and turned into false; other
        /// exceptions propagate to the caller.
        /// </summary>
        public async Task<bool> AddMonitor(SerNewMonitor monitor)
        {
            bool result = false;
            string addMonitorLink = null;
            // Uses the cached link when it passes HasValue. Otherwise it asks GetAddMonitorLink,
            // which queries the monitors collection and stores the result back in _addMonitorLink.
            if (_addMonitorLink.HasValue())
            {
                addMonitorLink = _addMonitorLink;
            }
            else
            {
                addMonitorLink = await GetAddMonitorLink();
            }

            // When no add-monitor link could be found, no request is made and the result stays
            // false.
            if (addMonitorLink.HasValue())
            {
                try
                {
                    var response = await Client.PostSerenityResourceAsync(addMonitorLink, monitor, true);
                    result = response.IsSuccessStatusCode;
                }
                catch (SerenityException se)
                {
                    Log.DebugException(se);
                }
            }

            return result;
        }

        /// <summary>
        /// Sends an empty query dictionary. Returns null when the alarm-inputs link is absent or
        /// the request throws, and the exception text is appended to the error log.
        /// </summary>
        public async Task<ISerAlarmInputs> GetSerAlarmInputsAsync()
        {
            string alarmInputsLink = null;
            IDictionary<string, string> queryParams = new Dictionary<string, string>();

            try
            {
                if (Links.TryGetValue(LinkKeys.ALARM_INPUTS, out alarmInputsLink))
                {
                    return await Client.GetSerenityResourceAsync<SerAlarmInputs>(alarmInputsLink, queryParams);
                }
            }
            catch (Exception e)
            {
                Log.Error("Device Alarm Inputs do not exist in the Vx System " + e);
            }

            return null;
        }

        /// <summary>
        /// With filterByEnabled left at true, the query carries enabled=true, so only enabled relay
        /// outputs are requested. Passing false sends no filter.
        /// </summary>
        public async Task<ISerRelayOutputs> GetSerRelayOutputsAsync(bool filterByEnabled = true)
        {
            string relayOutputsLink = null;
            IDictionary<string, string> queryParams = new Dictionary<string, string>();

            if (filterByEnabled) queryParams.Add("enabled", "true");

            try
            {
                if (Links.TryGetValue(LinkKeys.RELAY_OUTPUTS, out relayOutputsLink))
                {
                    return await Client.GetSerenityResourceAsync<SerRelayOutputs>(relayOutputsLink, queryParams);
                }
            }
            catch (Exception e)
            {
                Log.Error("Device Relay Outputs do not exist in the Vx System" + e);
            }

            return null;
        }

        /// <summary>
        /// Same lookup pattern as the other getters: null for a missing link or a failed request,
        /// with the failure logged as an error.
        /// </summary>
        public async Task<ISerAuxiliaryCommands> GetSerAuxiliaryCommandsAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.AUXILIARY_COMMANDS, out string auxiliaryCommandsLink))
                {
                    return await Client.GetSerenityResourceAsync<SerAuxiliaryCommands>(auxiliaryCommandsLink);
                }
            }
            catch (Exception e)
            {
                Log.Error("Error getting the Auxiliary Commands", e);
            }

            return null;
        }

        /// <summary>
        /// Sends a PATCH to the "edit" relation carrying Name, Username and Password together,
        /// built from the current property values. Returns false when the link is absent, the
        /// status is not a success, or the call throws.
        /// </summary>
        public async Task<bool> UpdateDeviceAuthenticationAsync()
        {
            bool result = false;
            
            if (Links.TryGetValue("edit", out string editUrl))
            {
                var updateDeviceAuthenticationRequest = new SerUpdateDeviceAuthenticationRequest(Name, Username, Password);
                try
                {
                    var response = await Client.PatchSerenityResourceAsync(editUrl, updateDeviceAuthenticationRequest);
                    result = response.IsSuccessStatusCode;
                }
                catch (Exception e)
                {
                    Log.DebugException("Failed to save Device.", e);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the data-storage link is missing, the response is null, or the request
        /// throws. A returned resource gets this device's Client so its own methods can call out.
        /// </summary>
        public async Task<ISerDataStorage> GetDataStorageAsync(IDictionary<string, string> queryParams = null)
        {
            if (Links.TryGetValue(LinkKeys.DATA_STORAGE, out string dataStorageLink))
            {
                try
                {
                    if (queryParams == null)
                    {
                        queryParams = new Dictionary<string, string>();
                    }

                    SerDataStorage dataStorage = await Client.GetSerenityResourceAsync<SerDataStorage>(dataStorageLink, queryParams, allowCache: true);
                    if (dataStorage != null)
                    {
                        dataStorage.Client = Client;
                        return dataStorage;
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("Failed to get DataStorage.", e);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null, not an empty list, when the device has zero assignments, since the Count
        /// &gt; 0 check sends an empty collection to the final return null. allowDriverTypeOnly is
        /// not read in this method.
        /// </summary>
        public async Task<IList<ISerDeviceAssignment>> GetAssignmentsAsync(bool allowCache = true, bool allowDriverTypeOnly = false)
        {
            if (Links.TryGetValue(LinkKeys.ASSIGNMENTS, out string assignmentsLink))
            {
                try
                {
                    // Asks the server to embed each assignment's data storage in the response, so
                    // one request returns both.
                    var queryParams = new Dictionary<string, string> { { "embed", "{\"/dranetia/rel/data_storage\":{}}" } };
                    SerDeviceAssignments assignments = await Client.GetSerenityResourceAsync<SerDeviceAssignments>(assignmentsLink, queryParams, allowCache: allowCache);

                    if (assignments?.Items != null && assignments.Items.Count > 0)
                    {
                        // Both the collection and each item get the Client so that calls made from
                        // either can reach the server.
                        assignments.Client = Client;

                        if (assignments.Items != null)
                        {
                            foreach (var item in assignments.Items)
                            {
                                item.Client = Client;
                            }
                        }

                        return assignments.Items.ToList<ISerDeviceAssignment>();
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("Failed to get SerDeviceAssignments.", e);
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the data-source getter, this returns an empty list rather than null on a missing
        /// link, a null response or a failure. Callers can therefore iterate the result without a
        /// null check.
        /// </summary>
        public async Task<IList<ISerAccessPoint>> GetAccessPointsAsync(IDictionary<string, string> queryParams = null)
        {
            List<ISerAccessPoint> accessPoints = new List<ISerAccessPoint>();
            if (Links.TryGetValue(LinkKeys.ACCESS_POINTS, out string accessPointsLink))
            {
                try
                {
                    if (queryParams == null)
                    {
                        queryParams = new Dictionary<string, string>();
                    }

                    var sacPoints = await Client.GetSerenityResourceAsync<SerAccessPoints>(accessPointsLink, queryParams, allowCache: true);

                    if (sacPoints?.Items != null)
                    {
                        // The typed foreach casts each item to SerAccessPoint so its Client can be
                        // set.
                        foreach (SerAccessPoint sacPoint in sacPoints.Items)
                        {
                            sacPoint.Client = Client;
                            accessPoints.Add(sacPoint);
                        }

                        return accessPoints;
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("Failed to get AccessPoints.", e);
                }
            }

            return accessPoints;
        }
        /// <summary>
        /// Runs after Json.NET fills the object. It calls the base hook first and then builds the
        /// typed lists.
        /// </summary>
        protected override void OnDeserialized()
        {
            base.OnDeserialized();

            // Each chain falls back to an empty list when the embedded block, the collection or
            // its Items is missing. For example, a response without "_embedded" leaves all four
            // lists empty and EmbeddedLicense null.
            EmbeddedDataSources = EmbeddedResources?.DataSources?.Items?.ToList<ISerDataSource>() ?? new List<ISerDataSource>();
            EmbeddedAlarmInputs = EmbeddedResources?.AlarmInputs?.Items?.ToList<ISerAlarmInput>() ?? new List<ISerAlarmInput>();
            EmbeddedRelayOutputs = EmbeddedResources?.RelayOutputs?.Items?.ToList<ISerRelayOutput>() ?? new List<ISerRelayOutput>();
            EmbeddedAccessPoints = EmbeddedResources?.AccessPoints?.Items?.ToList<ISerAccessPoint>() ?? new List<ISerAccessPoint>();
            EmbeddedLicense = EmbeddedResources?.License;

            // Limits is cleared on every deserialized device, whatever the response held.
            this.Limits = null;
        }

        /// <summary>
        /// Returns the client's task without awaiting it, so the catch handles only exceptions
        /// thrown while the call is being started. Without a monitors link, it returns a completed
        /// task whose result is null.
        /// </summary>
        private Task<SerMonitors> GetSerMonitorsAsync(IDictionary<string, string> queryParams, bool allowCache = true)
        {
            Task<SerMonitors> result = Task.FromResult<SerMonitors>(null);
            if (Links.TryGetValue(LinkKeys.MONITORS, out string monitorsLink))
            {
                try
                {
                    if (queryParams == null)
                    {
                        queryParams = new Dictionary<string, string>();
                    }

                    result = Client.GetSerenityResourceAsync<SerMonitors>(monitorsLink, queryParams, allowCache: allowCache);
                }
                catch (SerenityException se)
                {
                    Log.DebugException("Failed to get Monitors.", se);
                }
            }

            return result;
        }

        /// <summary>
        /// Requests the monitors collection with count=0 and reads only its AddMonitorLink. The
        /// value, or an empty string when the response or the link is null, is cached in
        /// _addMonitorLink before being returned.
        /// </summary>
        private async Task<string> GetAddMonitorLink()
        {
            IDictionary<string, string> queryParams = new Dictionary<string, string>();
            queryParams.Add("count", "0");

            var monitors = await GetSerMonitorsAsync(queryParams);

            _addMonitorLink = monitors?.AddMonitorLink ?? "";
            return _addMonitorLink;
        }

        /// <summary>
        /// Returns true only for a 200 OK or 204 No Content response. A null response, any other
        /// status, a thrown exception or a missing delete link each give false after a debug log.
        /// </summary>
        public async Task<bool> DeleteDeviceAsync()
        {
            if (Links.TryGetValue(LinkKeys.DELETE, out string deleteLink))
            {
                try
                {
                    var response = await Client.DeleteSerenityResourceAsync(deleteLink);
                    if (response == null || (response.StatusCode != HttpStatusCode.OK &&
                        response.StatusCode != HttpStatusCode.NoContent))
                    {
                        // ReasonPhrase is read with ?. because this branch is also taken when
                        // response is null.
                        Log.Debug("ERROR! Delete Device Failed: " + response?.ReasonPhrase);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("Delete Device Failed.", e);
                    return false;
                }

                return true;
            }

            Log.Debug($"Error: Device Link: {LinkKeys.DELETE} was not found");
            return false;
        }

        public async Task<bool> SetConfigureVxStorageAsync(ConfigVxStorageModel configVxStorage)
        {
            // ValueOrDefault turns a missing configuration link into false. When the link exists,
            // the lambda returns false if fetching or applying the storage config failed or threw.
            return (await this.ActOnRequiredLinkAsync(LinkKeys.CONFIGURATION, async link =>
            {
                try
                {
                    // A fresh configuration resource is fetched on every call; no configuration is
                    // cached on the device.
                    ISerConfig configResource = await Client.GetSerenityResourceAsync<SerConfig>(link);
                    return await configResource.SetConfigureVxStorageAsync(configVxStorage);
                }
                catch (Exception)
                {
                    Log.Error("Reason:" + "Config details of Device doesn't exist in the Vx System");
                    return false;
                }
            })).ValueOrDefault;
        }

        /// <summary>
        /// Fetches the configuration resource and then asks it for its storage settings. If the
        /// first request returns null, the second call throws, and that is caught here, so the
        /// method returns null.
        /// </summary>
        public async Task<ISerConfigVxStorage> GetConfigVxStorageAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.CONFIGURATION, out string configLink))
                {
                    var configResource = await Client.GetSerenityResourceAsync<SerConfig>(configLink);
                    return await configResource.GetConfigureVxStoareAsync();
                }
            }
            catch (Exception e)
            {
                Log.Error("Reason:" + "Config details of Device doesn't exist in the Vx System" + e);
            }
            return null;
        }

        /// <summary>
        /// Same two-step path as GetConfigVxStorageAsync, ending in the analytic configuration. It
        /// returns null when the link is missing or either step fails.
        /// </summary>
        public async Task<ISerConfigAnalytic> GetSerAnalyticConfigAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.CONFIGURATION, out string configLink))
                {
                    var configResource = await Client.GetSerenityResourceAsync<SerConfig>(configLink);
                    return await configResource.GetAnalyticConfigAsync();
                }
            }
            catch (Exception e)
            {
                Log.Error("Reason:" + "Config details of Device doesn't exist in the Vx System" + e);
            }
            return null;
        }

        /// <summary>
        /// Same two-step path again, for the thermal configuration, with its own error text.
        /// </summary>
        public async Task<ISerConfigThermalEtd> GetSerThermalEtdConfigAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.CONFIGURATION, out string configLink))
                {
                    var configResource = await Client.GetSerenityResourceAsync<SerConfig>(configLink);
                    return await configResource.GetThermalEtdConfigAsync();
                }
            }
            catch (Exception e)
            {
                Log.Error("Reason: Thermal analytics config details of Device doesn't exist in the Vx System" + e);
            }

            return null;
        }
        
        /// <summary>
        /// Fetches the analytic-sessions collection with count=0, so only the collection resource
        /// itself is wanted. ValueOrDefault unwraps the option, and because the type is a reference
        /// type its default is null, so a missing link or a failed request both give null.
        /// </summary>
        public async Task<ISerAnalyticSessions> GetAnalyticSessionsLinksAsync()
        {
            var analyticSessions = await this.ActOnOptionalLinkAsync(LinkKeys.ANALYTIC_SESSIONS,
                async analyticSessionsLink =>
                {
                    try
                    {
                        IDictionary<string, string> queryParams = new Dictionary<string, string>();
                        queryParams.Add("count", "0");
                        return await Client.GetSerenityResourceAsync<SerAnalyticSessions>(analyticSessionsLink, queryParams);
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("Unable to retrieve analytic sessions from the device.", e);
                    }

                    return null;
                });

            return analyticSessions.ValueOrDefault;
        }

        /// <summary>
        /// Collects all analytic sessions by following pagination, optionally narrowed to one data
        /// source. The embed query asks for each session's device, data source and analytic config
        /// in the same response, and it is sent again with every page link.
        /// </summary>
        public async Task<List<ISerAnalyticSession>> GetAnalyticSessionsAsync(string dataSourceId = null)
        {
            var analyticSessions = await this.ActOnOptionalLinkAsync(LinkKeys.ANALYTIC_SESSIONS,
                async link =>
                {
                    List<ISerAnalyticSession> analyticSessionsList = new List<ISerAnalyticSession>();
                    try
                    {
                        IDictionary<string, string> queryParams = new Dictionary<string, string>
                        {
                            {"embed", "{\"/dranetia/rel/device\":{},\"/dranetia/rel/data_source\":{},\"/dranetia/rel/analytic_config\":{}}"}
                        };
                        if (!string.IsNullOrEmpty(dataSourceId))
                        {
                            queryParams.Add("data_source_id", dataSourceId);
                        }

                        // Paging trace: the first page at link A has NextLink B, so link becomes
                        // B. If the page at B reports NextLink B again, the inequality check sets
                        // link to null and the loop ends. The loop also ends when the header or
                        // page is null.
                        while (!string.IsNullOrWhiteSpace(link))
                        {
                            var serAnalyticSession = await Client.GetSerenityResourceAsync<SerAnalyticSessions>(link, queryParams);

                            if (serAnalyticSession != null)
                            {
                                if (serAnalyticSession.AnalyticSessions != null)
                                {
                                    foreach (var session in serAnalyticSession.AnalyticSessions)
                                    {
                                        // Embedded analytic configs and their non-null behaviors
                                        // get this device's Client, so later calls made from them
                                        // can reach the server.
                                        if (session.SerAnalyticConfig is SerAnalyticConfig analyticConfig)
                                        {
                                            analyticConfig.Client = Client;

                                            foreach (var behavior in analyticConfig.AnalyticBehaviors)
                                            {
                                                if (behavior != null)
                                                {
                                                    ((SerAnalyticBehavior)behavior).Client = Client;
                                                }
                                            }
                                        }
                                    }

                                    analyticSessionsList.AddRange(serAnalyticSession.AnalyticSessions);
                                }
                                link = serAnalyticSession.CollectionHeader != null && serAnalyticSession.CollectionHeader.NextLink != link
                                    ? serAnalyticSession.CollectionHeader.NextLink
                                    : null;
                            }
                            else
                            {
                                link = null;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception on a later page still returns the sessions already
                        // gathered, because the list is returned after the catch.
                        Log.DebugException("Unable to retrieve analytic sessions list from device.", e);
                    }

                    return analyticSessionsList;
                });

            // A missing analytic-sessions link gives an empty list instead of null.
            return analyticSessions.ValueOr(new List<ISerAnalyticSession>());
        }
        /// <summary>
        /// Filters the sessions collection by id on the server, then also matches Id exactly on the
        /// client side. It returns null when no item matches, when the link is missing, or when the
        /// request fails; a null response throws on .Items here and is caught.
        /// </summary>
        public async Task<ISerAnalyticSession> GetAnalyticSessionByIdAsync(string analyticSessionId)
        {
            var result = await this.ActOnOptionalLinkAsync(LinkKeys.ANALYTIC_SESSIONS,
                async link =>
                {
                    try
                    {
                        IDictionary<string, string> queryParams = new Dictionary<string, string>
                        {
                            {"id", analyticSessionId},
                            {"embed", "{\"/dranetia/rel/device\":{},\"/dranetia/rel/data_source\":{},\"/dranetia/rel/analytic_config\":{}}"}
                        };
                        var analyticSession = (await Client.GetSerenityResourceAsync<SerAnalyticSessions>(link, queryParams))
                            .Items.FirstOrDefault(item => string.Equals(item.Id, analyticSessionId));

                        if (analyticSession != null)
                        {
                            // Same Client wiring as in GetAnalyticSessionsAsync, so the embedded
                            // config and its behaviors can make calls.
                            if (analyticSession.SerAnalyticConfig is SerAnalyticConfig analyticConfig)
                            {
                                analyticConfig.Client = Client;

                                foreach (var behavior in analyticConfig.AnalyticBehaviors)
                                {
                                    if (behavior != null)
                                    {
                                        ((SerAnalyticBehavior) behavior).Client = Client;
                                    }
                                }
                            }
                        }

                        return analyticSession;
                    }
                    catch (Exception e)
                    {
                        Log.DebugException($"Unable to retrieve analytic session with id {analyticSessionId} from device.", e);
                    }

                    return null;
                });

            return result.ValueOrDefault;
        }

        /// <summary>
        /// Posts an empty body to the refresh link. A missing link silently does nothing, and
        /// failures are only debug-logged, so the caller cannot tell whether the refresh took
        /// place. RebootAsync and ResetAsync below behave the same way.
        /// </summary>
        public async Task RefreshAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.REFRESH, out string refreshLink))
                {
                    await Client.PostSerenityResourceAsync(refreshLink, string.Empty);
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Device Refresh Failed.", e);
            }
        }

        public async Task RebootAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.REBOOT, out string rebootLink))
                {
                    await Client.PostSerenityResourceAsync(rebootLink, string.Empty);
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Device Reboot Failed.", e);
            }
        }

        public async Task ResetAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.RESET, out string resetLink))
                {
                    await Client.PostSerenityResourceAsync(resetLink, string.Empty);
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Device Factory Reset Failed.", e);
            }
        }

        /// <summary>
        /// Asks the device to install software from a file given by fileId. Returns false when the
        /// update link is absent, the status is not a success, or anything throws.
        /// </summary>
        public async Task<bool> UpdateSoftware(string fileId)
        {
            return (await this.ActOnOptionalLinkAsync(LinkKeys.UPDATE_SOFTWARE,
                async link =>
                {
                    try
                    {
                        // The body is a typed reference to a "File" resource carrying the given
                        // id, not the file content itself.
                        var resourceRef = new SerResourceResourceRef
                        {
                            Type = "Resource.ResourceRef",
                            Value = new SerResourceRef(fileId, "File"),
                        };

                        // Serialized and posted as raw content so that the vendor-specific media
                        // type below can be set on the request.
                        var content = new StringContent(await this._client.Serializer.SerializeAsync(resourceRef));
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/vnd.dranetia.resource+json");

                        return (await Client.PostSerenityDataAsync(link, content)).IsSuccessStatusCode;
                    }
                    catch (Exception ex)
                    {
                        Log.DebugException("Unable to update device software.", ex);
                        return false;
                    }
                })).ValueOrDefault;
        }

        /// <summary>
        /// Json.NET error callback. It marks only errors on the "type" member as handled and sets
        /// DeviceType to Unknown, so one unrecognised type value does not fail the whole device.
        /// Errors on any other member stay unhandled and propagate.
        /// </summary>
        [OnError]
        internal void OnError(StreamingContext context, ErrorContext errorContext)
        {
            if ("type".Equals(errorContext.Member))
            {
                errorContext.Handled = true;
                DeviceType = DeviceType.Unknown;
            }
        }

        /// <summary>
        /// Falls back to Id when Name is null or empty; for example, an unnamed device with Id "d1"
        /// prints as "d1".
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Id : Name;
        }

        /// <summary>
        /// Returns null when the logs link is absent or the request throws; the exception text is
        /// appended to the error log.
        /// </summary>
        public async Task<ISerLogs> GetSerLogs()
        {
            string LogsLink = null;

            try
            {
                if (Links.TryGetValue(LinkKeys.LOGS, out LogsLink))
                {
                    return await Client.GetSerenityResourceAsync<SerLogs>(LogsLink);
                }
            }
            catch (Exception e)
            {
                Log.Error("Device Logs doesn't exist in the Vx System" + e);
            }

            return null;
        }

        /// <summary>
        /// gets diagnostic info.
        /// </summary>        
        public async Task<ISerDiagnostic> GetSerDiagnostic()
        {
            // Like GetSerLogs: null on a missing diagnostic link or on failure, which is logged as
            // an error.
            string diagnosticLink = null;

            try
            {
                if (Links.TryGetValue(LinkKeys.DIAGNOSTIC, out diagnosticLink))
                {
                    return await Client.GetSerenityResourceAsync<SerDiagnostic>(diagnosticLink);
                }
            }
            catch (Exception e)
            {
                Log.Error("Failed to get diagnostic info" + e);
            }

            return null;
        }

        /// <summary>
        /// Replaces this device with the current device.
        /// </summary>
        /// <param name="replacementDeviceId">The replacement device ID.</param>
        public async Task Replace(string replacementDeviceId)
        {
            // Checked up front so that a device without the replace relation throws
            // NotSupportedException instead of silently doing nothing.
            if (!Links.ContainsKey(LinkKeys.REPLACE))
            {
                throw new NotSupportedException("Device does not support replacement. No /dranetia/rel/replace found.");
            }

            // The post's response is discarded, so a non-success status is not reported to the
            // caller. Only exceptions thrown by the client propagate, since nothing here catches
            // them.
            await this.ActOnOptionalLinkAsync(LinkKeys.REPLACE,
                async link =>
                {
                    var request = new SerDeviceReplacementRequest(replacementDeviceId);
                    return await Client.PostSerenityResourceAsync(link, request);
                });
        }

        /// <summary>
        /// Relation names looked up in Links. Each method acts only if its relation is present, and
        /// the Has...Permission properties are derived from these same keys.
        /// </summary>
        internal static class LinkKeys
        {
            public const string DATASOURCES = "/dranetia/rel/data_sources";
            public const string MONITORS = "/dranetia/rel/monitors";
            public const string DATA_STORAGE = "/dranetia/rel/data_storage";
            public const string ASSIGNMENTS = "/dranetia/rel/assignments";
            public const string DELETE = "/dranetia/rel/delete";
            public const string CONFIGURATION = "/dranetia/rel/configuration";
            public const string LICENSE = "/dranetia/rel/license";
            public const string LOGS = "/dranetia/rel/logs";
            public const string RELAY_OUTPUTS = "/dranetia/rel/relay_outputs";
            public const string ALARM_INPUTS = "/dranetia/rel/alarm_inputs";
            public const string DIAGNOSTIC = "/dranetia/rel/diagnostic";
            public const string ANALYTIC_SESSIONS = "/dranetia/rel/analytic_sessions";
            public const string ACCESS_POINTS = "/dranetia/rel/access_points";
            public const string REPLACE = "/dranetia/rel/replace";
            public const string REFRESH = "/dranetia/rel/refresh";
            public const string RESET = "/dranetia/rel/reset";
            public const string REBOOT = "/dranetia/rel/reboot";
            public const string UPDATE_SOFTWARE = "/dranetia/rel/update_software";
            public const string AUXILIARY_COMMANDS = "/dranetia/rel/auxiliary_commands";
        }
    }
}
