/*
 * Contract for a managed device. It covers identity and network fields, driver and credential
 * fields, status and licensing lists, embedded child resources and permission flags. Async calls
 * reach data sources, monitors, storage, assignments, configuration, analytics, logs, relays,
 * alarms and lifecycle actions. Embedded* members are plain getters, while the Get*Async members
 * return Tasks, and several of them take an optional query dictionary or an allowCache flag.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// The converter attribute lets JSON deserialize into this interface type, which has no
    /// constructor of its own.
    /// </summary>
    [JsonConverter(typeof(SerDeviceConverter))]
    public interface ISerDevice : IModifiableResource
    {
        bool Enabled { get; set; }

        bool Commissioned { get; set; }

        /// <summary>
        /// Nullable, so a device can exist without a discovery time.
        /// </summary>
        DateTime? Discovered { get; set; }

        string DriverData { get; set; }

        string DriverType { get; set; }

        string Vendor { get; set; }

        string Id { get; }

        string Ip { get; set; }

        string Hostname { get; set; }

        int? Port { get; set; }

        string MacAddress { get; set; }

        string Model { get; set; }

        string Name { get; set; }

        string Serial { get; }

        string State { get; }

        /// <summary>
        /// A list, so a device can report several DeviceStatus values at once.
        /// </summary>
        List<DeviceStatus> Status { get; }

        DeviceType DeviceType { get; }

        string Version { get; set; }

        string Username { get; set; }

        string Password { get; set; }

        string SystemId { get; }

        Uri WebAppUrl { get; }

        /// <summary>
        /// Any detail that accompanies why getting the device
        /// is in a certain state.
        /// </summary>
        DeviceInitializationStatusReason? DeviceInitializationStatusReason { get; }

        /// <summary>
        /// LicensableFeatures and LicensedFeatures are two separate lists, and this contract does
        /// not require one to be a subset of the other.
        /// </summary>
        IList<string> LicensableFeatures { get; }

        IList<string> LicensedFeatures { get; }

        IList<string> AnalyticConformance { get; }

        IList<ISerDataSource> EmbeddedDataSources { get; }

        IList<ISerAlarmInput> EmbeddedAlarmInputs { get; }

        IList<ISerRelayOutput> EmbeddedRelayOutputs { get; }

        IList<ISerAccessPoint> EmbeddedAccessPoints { get; }

        ISerLicense EmbeddedLicense { get; }

        /// <summary>
        /// These read-only permission flags sit alongside the actions they match, such as
        /// RebootAsync, ResetAsync, UpdateSoftware and DeleteDeviceAsync.
        /// </summary>
        bool HasManageAnalyticSessionsPermission { get; }

        bool HasConfigPermission { get; }

        bool HasResetPermission { get; }

        bool HasRebootPermission { get; }

        bool HasSoftwareUpdatePermission { get; }

        bool HasDeletePermission { get; }

        /// <summary>
        /// queryParams defaults to null, so callers may omit it.
        /// </summary>
        Task<List<ISerDataSource>> GetDataSourcesAsync(IDictionary<string, string> queryParams = null);

        /// <summary>
        /// Both parameters are optional, and allowCache defaults to true.
        /// </summary>
        Task<List<ISerMonitor>> GetMonitorsAsync(IDictionary<string, string> queryParams = null, bool allowCache = true);

        Task<bool> AddMonitor(SerNewMonitor monitor);

        Task<bool> UpdateDeviceAuthenticationAsync();

        Task<ISerDataStorage> GetDataStorageAsync(IDictionary<string, string> queryParams = null);

        /// <summary>
        /// allowCache defaults to true and allowDriverTypeOnly defaults to false.
        /// </summary>
        Task<IList<ISerDeviceAssignment>> GetAssignmentsAsync(bool allowCache = true, bool allowDriverTypeOnly = false);

        Task<bool> DeleteDeviceAsync();

        /// <summary>
        /// Has the same signature as ISerConfig.SetConfigureVxStorageAsync, so storage can be set
        /// on the device directly or through the object returned by GetConfigAsync.
        /// </summary>
        Task<bool> SetConfigureVxStorageAsync(ConfigVxStorageModel configVxStorage);

        /// <summary>
        /// Returns the ISerConfig root, whose getters lead to the server, auth, SMTP and other
        /// sub-configurations.
        /// </summary>
        Task<ISerConfig> GetConfigAsync();

        Task<ISerConfigVxStorage> GetConfigVxStorageAsync();

        Task<ISerConfigAnalytic> GetSerAnalyticConfigAsync();

        Task<ISerConfigThermalEtd> GetSerThermalEtdConfigAsync();

        /// <summary>
        /// Returns the analytic sessions resource. GetAnalyticSessionsAsync returns the sessions as
        /// a list, optionally filtered by a data source id, and GetAnalyticSessionByIdAsync fetches
        /// a single session.
        /// </summary>
        Task<ISerAnalyticSessions> GetAnalyticSessionsLinksAsync();

        Task<List<ISerAnalyticSession>> GetAnalyticSessionsAsync(string dataSourceId = null);

        Task<ISerAnalyticSession> GetAnalyticSessionByIdAsync(string analyticSessionId);

        Task<ISerLogs> GetSerLogs();

        Task<ISerDiagnostic> GetSerDiagnostic();

        /// <summary>
        /// filterByEnabled defaults to true.
        /// </summary>
        Task<ISerRelayOutputs> GetSerRelayOutputsAsync(bool filterByEnabled = true);

        Task<ISerAuxiliaryCommands> GetSerAuxiliaryCommandsAsync();

        Task<ISerAlarmInputs> GetSerAlarmInputsAsync();

        Task<IList<ISerAccessPoint>> GetAccessPointsAsync(IDictionary<string, string> queryParams = null);

        /// <summary>
        /// Takes the id of the replacement device and returns no value.
        /// </summary>
        Task Replace(string replacementDeviceId);

        /// <summary>
        /// RefreshAsync, RebootAsync and ResetAsync return bare Tasks and report no success value.
        /// UpdateSoftware, by contrast, returns a bool for the given file id.
        /// </summary>
        Task RefreshAsync();

        Task RebootAsync();

        Task ResetAsync();

        Task<bool> UpdateSoftware(string fileId);
    }
}
