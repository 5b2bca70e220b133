using AnalyticObjectType = Dranetia.Serenity.Enums.AnalyticObjectType;
using ClusterAvailabilityMode = Dranetia.Serenity.Enums.ClusterAvailabilityMode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.DataTypes;
using Dranetia.Phoenix.Interfaces.Events;
using Dranetia.Phoenix.Interfaces.Streaming;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerDeviceAssignment : IModifiableResource
    {
        /// <summary>
        /// Id of the device the assignment belongs to.
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// Data sources of the device covered by the assignment.
        /// </summary>
        List<string> DataSourceIds { get; set; }

        /// <summary>
        /// The volume group assigned.
        /// </summary>
        string VolumeGroupId { get; set; }

        /// <summary>
        /// Holds storage that came embedded with the assignment and may be absent.
        /// GetDataStorageAsync is the path that fetches it.
        /// </summary>
        ISerDataStorage EmbeddedDataStorage { get; }

        /// <summary>
        /// Retrieves the data storage named by VolumeGroupId.
        /// </summary>
        Task<ISerDataStorage> GetDataStorageAsync();
    }

    public interface ISerFiles
        : ISerResourceBase
    {
        /// <summary>
        /// Boolean value indicates if the current user has permissions to add Files to the parent interface.
        /// </summary>
        bool HasFileAddPermission { get; }

        /// <summary>
        /// Makes an attempt to add a file of interest based on the filename provided.  If the file cannot be accessed
        /// for a failed response is returned otherwise the ISerFile that is created is returned.
        /// </summary>
        /// <param name="requestedName">The is the filename the user or application has requested be associated with the file being added.
        ///  Currently the system does not check for duplicates (2/4/2020)
        /// </param>
        /// <param name="fileData">Stream of the file to be added to the flash memory of the relevant device.</param>
        /// <returns></returns>
        Task<ISerFile> AddFile(string requestedName, FileStream fileData);
    }

    public interface ISerFile : IModifiableResource, ISerResourceBase
    {
        /// <summary>
        /// File ID set by the system (produced by the server) and should not be changed.
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// Name of the file, following external specified patterns.
        /// </summary>
        string Filename { get; }

        /// <summary>
        /// Has the user permission restrictions granted to the currently logged in user credentials to download files from the device under the current combination of user with permissions.
        /// </summary>
        bool HasFileDownloadPermission { get; }

        /// <summary>
        /// This method will get the requested file data automatically following the pace and guideline established by the system API and will be streamed to storage
        /// provided by the callers input parameter for all the available data associated with the file of interest. The optional input downloadCallbacks will provide much finer level
        /// control of the download activity.
        /// </summary>
        /// <param name="stream">Requester data stream for the available data for the file resource as defined in the file resource.</param>
        /// <param name="downloadCallbacks">DownloadCallbacks structure holding the download related callbacks. Specify this structure with 'WriteChunk' Method to read the download content too.
        /// For example: SerDownloadCallbacks.WriteChunk = data => { DownloadedContent += new StreamReader(data).ReadToEnd(); };
        /// SerDownloadCallbacks.CompletedSuccessfully - bool, Indicates success or failure.
        /// SerDownloadCallbacks.AttemptResume - bool, indicates if the partial data from prior download exits and available to resume download from where it left off.</param>
        /// <returns>True on successful return.</returns>
        Task<bool> GetData(Stream stream, SerDownloadCallbacks downloadCallbacks = null);
    }

    public interface ISerDiagnostic
    {
        /// <summary>
        /// The retention settings reported alongside the load figures.
        /// </summary>
        SerDiagnosticRetention DiagnosticRetention { get; set; }

        /// <summary>
        /// One entry per load type, each with its own percentage.
        /// </summary>
        IList<SerDiagnosticLoad> DiagnosticLoad { get; set; }
    }

    public interface ISerDiagnosticLoad : ISerResourceBase
    {
        LoadType LoadType { get; }

        /// <summary>
        /// A percentage, so expected to lie between 0 and 100.
        /// </summary>
        int Percent { get; }
    }

    public interface ISerDiagnosticRetention
    {
        string Type { get; }

        int Retention { get; }
    }

    public interface ISerDiscovery : ISerResourceBase
    {
        /// <summary>
        /// When was the discovery started at?
        /// </summary>
        DateTime? Initiated { get; set; }

        /// <summary>
        /// Is discovery in progress?
        /// </summary>
        bool IsDiscovering { get; set; }

        /// <summary>
        /// Is initialization in progress?
        /// </summary>
        bool IsInitializing { get; set; }

        /// <summary>
        /// The counters below track discovery and initialization progress. They are only meaningful
        /// while IsDiscovering or IsInitializing is set or shortly after.
        /// </summary>
        int NumDiscovered { get; set; }

        int NumInitializationErrors { get; set; }

        int NumInitialized { get; set; }

        /// <summary>
        /// Triggers an action for device discovery. Discovered devices are not automatically added to the relevant device list. Device discovery process can take over 60 seconds. 
        /// </summary>
        /// <param name="useSsdp"></param>
        /// <param name="useWsDiscovery"></param>
        /// <returns></returns>
        Task Trigger(bool useSsdp = true, bool useWsDiscovery = true);

        /// <summary>
        /// Alternative method for initializing discovery
        /// </summary>
        /// <param name="deviceSearch"></param>
        /// <returns></returns>
        Task Trigger(List<SerDeviceSearch> deviceSearch);
    }

    public interface ISerError
    {
        /// <summary>
        /// Identifies the failure. Field and Message add detail about which input caused it.
        /// </summary>
        SerenityCode Code { get; }

        string Field { get; set; }

        string Message { get; set; }

        ISerResourceBase Resource { get; set; }

        /// <summary>
        /// True when this error can be resolved by setting a new password through ChangePassword.
        /// </summary>
        bool CanChangePassword { get; }

        Task ChangePassword(string newPassword);
    }

    public interface ISerEstimateExportRequest
    {
        /// <summary>
        /// The clips, format and protection flag used to estimate size before an export is created.
        /// The result arrives as ISerExportEstimate.
        /// </summary>
        List<ISerNewExportClip> Export_Clips { get; set; }
        string Format { get; set; }
        bool Protected { get; set; }
    }

    public interface ISerExports
    {
        /// <summary>
        /// Gets or sets a value that indicates whether the export is forcibly set to protected.
        /// </summary>
        bool ForceProtectEnabled { get; set; }

        /// <summary>
        /// Whether protection can be chosen for an export. ForceProtectEnabled overrides the
        /// caller's choice.
        /// </summary>
        bool ProtectEnabled { get; set; }
    }

    public interface ISerExport : IModifiableResource
    {
        /// <summary>
        /// Completed date and time of the export.
        /// </summary>
        DateTime Completed { get; set; }

        /// <summary>
        /// Initiated date and time of the export.
        /// </summary>
        DateTime Initiated { get; set; }

        /// <summary>
        /// The export format ("adi", "zip").
        /// </summary>
        string Format { get; set; }

        /// <summary>
        /// The unique identifier of the adi export.
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// An optional field present on all resources indicating the UUID of the owning
        /// system. It is only present when the resource was obtained through the /systems
        /// hierarchy
        /// </summary>
        string SystemId { get; }

        /// <summary>
        /// Name of the export.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Indicates the user who created this export. Only available when member is
        /// using a VMS with multiple user support.
        /// </summary>
        string Owner { get; set; }

        /// <summary>
        /// The percentage of the export that has completed (0~100).
        /// </summary>
        float PercentComplete { get; set; }

        /// <summary>
        /// The size of the export in megabytes,.
        /// </summary>
        int Size { get; set; }

        /// <summary>
        /// The status of the export as completed, copying, error, partial or trashed.
        /// </summary>
        ExportStatus Status { get; set; }

        /// <summary>
        /// Determines whether the user has protected this export.
        /// </summary>
        bool Protected { get; set; }

        /// <summary>
        /// A list of clips associated with the export. Clips are one of two types ("alarm" or "timerange").
        /// </summary>
        List<SerExportClip> ExportClips { get; set; }

        /// <summary>
        /// Location of the finished export data.
        /// </summary>
        string ExportPath { get; set; }

        /// <summary>
        /// The permission flags gate DownloadExportAsync and GetExportStream. Check them before
        /// calling to avoid a refused request.
        /// </summary>
        bool HasDownloadExportPermission { get; }

        bool HasStreamExportPermission { get; }

        /// <summary>
        /// Number of seconds remaining to completion.
        /// </summary>
        int Remaining { get; set; }

        /// <summary>
        /// Attempts to remove the current export from the system.
        /// </summary>
        /// <returns>
        /// The HTTP status code of the request.
        /// </returns>
        Task<HttpStatusCode> TrashExportAsync();

        /// <summary>
        /// Attempts to restore a previously trashed export.
        /// </summary>
        /// <returns>
        /// True is returned for successful execution of the request otherwise
        /// False will be returned. 
        /// </returns>
        Task<bool> RestoreExportAsync();

        /// <summary>
        /// This action downloads an export and save the associated export data to the provided filepath when completed including
        /// updated status information along the way.  Optionally DownloadCallbacks structure can also be populated with many callbacks
        /// associated with the download process like ProgressChanged which provides a mechanism to show progress of the download as
        /// an example.
        /// </summary>
        /// <param name="filePath">Where the downloaded files are to be stored. </param>
        /// <param name="downloadCallbacks">DownloadCallbacks structure holding the download related callbacks. Specify this structure with 'WriteChunk' Method to read the download content too.
        /// For example: SerDownloadCallbacks.WriteChunk = data => { DownloadedContent += new StreamReader(data).ReadToEnd(); };
        /// SerDownloadCallbacks.CompletedSuccessfully - bool, Indicates success or failure.
        /// SerDownloadCallbacks.AttemptResume - bool, indicates if the partial data from prior download exits and available to resume download from where it left off.</param>
        /// <returns></returns>
        void DownloadExportAsync(string filePath, SerDownloadCallbacks downloadCallbacks);

        /// <summary>
        /// If this export is encrypted this flag will be true if the user has permission to get the password.
        /// </summary>
        bool HasGetPasswordPermission { get; }

        /// <summary>
        /// True if this export is encrypted and the user has permission to get the password.
        /// </summary>
        bool CanGetPassword { get; }

        /// <summary>
        /// Returns the password used to encrypt the export if CanGetPassword is true
        /// </summary>
        Task<string> GetPassword();

        /// <summary>
        /// Gets one of two formats: Dahua (Object Detection v1.0) or Dranetia (Object Detection v2.0).
        /// </summary>
        /// <returns></returns>
        Task<SerExportStream> GetExportStream();
        /// <summary>
        /// Resources returned embedded with the export, so no extra fetch is needed for them.
        /// </summary>
        SerExportEmbeddedResources EmbeddedResources { get; set; }
    }

    public interface ISerExportClip : ICloneable
    {
        string Id { get; set; }

        string DataSourceId { get; set; }

        string DataSourceName { get; set; }

        /// <summary>
        /// Nullable because a clip may carry no data source number.
        /// </summary>
        int? DataSourceNumber { get; set; }

        DateTime StartTime { get; set; }

        DateTime EndTime { get; set; }

        /// <summary>
        /// Nullable. When no value is set, no particular storage source is requested.
        /// </summary>
        StorageSource? DataStorageSource { get; set; }

        /// <summary>
        /// Chooses which encoding of the data source the clip is taken from.
        /// </summary>
        string DataEncodingID { get; set; }
    }

    public interface ISerExportEstimate
    {
        /// <summary>
        /// The estimated size for the requested clips. TooLarge flags that the request exceeds what
        /// the system will export.
        /// </summary>
        int Size { get; set; }

        bool TooLarge { get; set; }
    }

    public interface ISerExportStream : IModifiableResource
    {
        /// <summary>
        /// One entry per clip, each carrying its own audio and video URLs for playback.
        /// </summary>
        List<SerExportStreamClip> ExportStreamClips { get; set; }

        /// <summary>
        /// Progress of preparing the stream, reported in the same way as export progress.
        /// </summary>
        float PercentComplete { get; set; }

        /// <summary>
        /// Number of milliseconds remaining to completion.
        /// </summary>
        int Remaining{ get; set; }

        /// <summary>
        /// The status of the export as completed, copying, error, partial or trashed.
        /// </summary>
        ExportStreamStatus Status { get; set; }

        /// <summary>
        /// Explains why Status holds its current value, for example when preparation stops.
        /// </summary>
        ExportStreamStatusReason StatusReason { get; set; }

        /// <summary>
        /// Prepares the export stream by changing the state from "unready" to "initialized".
        /// </summary>
        /// <returns>
        /// True is returned for successful execution of the request otherwise
        /// False will be returned.
        /// </returns>
        Task<bool> PrepareExportStreamAsync();

        /// <summary>
        /// Stops preparation of a stream that PrepareExportStreamAsync started. Returns false if
        /// the request fails.
        /// </summary>
        Task<bool> HaltExportStreamAsync();
        SerExportEmbeddedResources EmbeddedResources { get; set; }
    }

    public interface ISerExportStreamClip : ICloneable
    {
        /// <summary>
        /// Audio and video are separate sources. The audio id may differ from the video id or be
        /// absent.
        /// </summary>
        string AudioDataSourceId { get; set; }

        DateTime EndTime { get; set; }

        /// <summary>
        /// Controls how the clip between StartTime and EndTime is rendered.
        /// </summary>
        RenderType RenderType { get; set; }

        DateTime StartTime { get; set; }

        Uri AudioUrl { get; set; }

        Uri VideoUrl { get; set; }

        string VideoDataSourceId { get; set; }
    }

    public interface ISerFeature : IModifiableResource
    {
        /// <summary>
        /// Id of feature when it is activated
        /// </summary>
        string ActivationId { get; set; }

        /// <summary>
        /// The number of devices allowed for the feature
        /// </summary>
        int Count { get; set; }

        /// <summary>
        /// The expiration date of the feature
        /// </summary>
        DateTime? Expiration { get; set; }

        /// <summary>
        /// Feature name
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// The date the feature was installed
        /// </summary>
        DateTime Installation { get; set; }

        /// <summary>
        /// Feature description. The description type refs used by the API cannot be found in the OpenAPI specification.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Returns true if the license is pending until activation
        /// </summary>
        bool Pending { get; set; }

        /// <summary>
        /// The number of devices that are currently using the feature
        /// </summary>
        int? Used { get; set; }

        /// <summary>
        /// Gets an locally created stream from a request to download the manual license request file
        /// </summary>
        /// <returns>
        /// Task
        /// </returns>
        Task<ISerByteArray> GetManualLicenseRequestFileAsync(ISerLicense licenseDetails);

        /// <summary>
        /// Apply Feature to Device(s)
        /// </summary>
        /// <param name="idList">List of Device IDs</param>
        /// <returns></returns>
        Task<SerenityResponse> LinkDeviceToFeature(IList<string> idList);

        /// <summary>
        /// Converter. FeatureModel is the Dranetia Phoenix Interpreter object. Needs to be generated through use of the SerFeature.
        /// This ToModel is called from the SerLicense, but it cannot be protected as it is an interface.
        /// It can be part of the SerFeature, but it is a shortcut based on the above discussion.
        /// </summary>
        /// <returns></returns>
        FeatureModel ToModel();

        /// <summary>
        /// Gets a feature description string from the Enum used by API
        /// </summary>
        /// <returns>Feature Enum as string</returns>
        string GetFeatureDescription();

        /// <summary>
        /// True when this feature is the support license feature.
        /// </summary>
        bool IsSupFeature();

        /// <summary>
        /// True when this feature is an evaluation license.
        /// </summary>
        bool IsEvalFeature();
    }

    public interface ISerLicense
    {
        /// <summary>
        /// Holder of the license, company or organization.
        /// </summary>
        string Company_Name { get; set; }

        /// <summary>
        /// List of features in the license
        /// </summary>
        List<ISerFeature> Features { get; }

        /// <summary>
        /// The VMS if the system is not from a special cardinal for its hardware or other criteria
        /// </summary>
        Enums.SystemType System_Type { get; set; }

        /// <summary>
        /// The support license details if they are present
        /// </summary>
        ISerLicenseSup LicenseSup { get; }

        /// <summary>
        /// Returns true if the current member is able to change the member company name
        /// </summary>
        bool CanSetCompanyName { get; }

        /// <summary>
        /// The three permission checks gate CommissionDevicesAsync, DecommissionDevicesAsync and
        /// the support details in LicenseSup.
        /// </summary>
        bool HasCommissionPermission();

        bool HasDecommissionPermission();

        bool HasViewSupPermission();

        /// <summary>
        /// Commission the specified devices.
        /// </summary>
        /// <param name="idList">List of Device IDs to commission.</param>
        /// <returns></returns>
        Task<SerenityResponse> CommissionDevicesAsync(IList<string> idList);

        /// <summary>
        /// Decommission the specified devices.
        /// </summary>
        /// <param name="idList">List of Device IDs to decommission.</param>
        /// <returns></returns>
        Task<SerenityResponse> DecommissionDevicesAsync(IList<string> idList);

        /// <summary>
        /// Apply a new count and activation information to an existing license that already
        /// has a pre-existing activation ID ... automatic response from the license server
        /// </summary>
        /// <param name="count"></param>
        /// <param name="activationId"></param>
        /// <param name="licenseServer"></param>
        /// <returns></returns>
        Task<SerenityResponse> AutoActivateLicenseAsync(int count, string activationId, string licenseServer);

        /// <summary>
        /// Apply a new count and activation information to an existing license that already
        /// has a pre-existing activation ID ... results from a manual activation process
        /// </summary>
        /// <param name="count"></param>
        /// <param name="activationId"></param>
        /// <returns></returns>
        Task<SerenityResponse> ActivateLicenseAsync(int count, string activationId);

        /// <summary>
        /// Set the license company name, returns true if successful call
        /// </summary>
        /// <param name="companyName">Name of the company to change the license to</param>
        /// <returns></returns>
        Task<bool> SetCompanyName(string companyName);

        /// <summary>
        /// Upload a previously activated license file (retrieved from a properly qualified source)
        /// in order to get all the additional services described in the license to Upload
        /// </summary>
        /// <param name="fileName"> file name ....   license uploads need friendly names with .json extension ..... no ~``!@#$%^&amp;*() and / \\ .. removed from file name</param>
        /// <returns></returns>
        Task<SerenityResponse> UploadLicenseFile(string fileName);
    }

    public interface ISerLicenseSup
    {
        /// <summary>
        /// Sum of all catch up and extension events, the count of how many free years of support remain
        /// </summary>
        int? CatchUpCount { get; set; }

        /// <summary>
        /// Current balance in dollars of the support
        /// </summary>
        float? CurrentBalance { get; set; }

        /// <summary>
        /// List of library of the various support events
        /// </summary>
        IList<ISerLicenseSupEvent> LicenseSupEvents { get; }

        /// <summary>
        /// The final date any support is legal and valid upon
        /// </summary>
        DateTime? Expiration { get; set; }

        /// <summary>
        /// The total count of all 1 year extension events
        /// </summary>
        int? ExtensionOneYearCount { get; set; }

        /// <summary>
        /// Converter
        /// </summary>
        /// <returns></returns>
        LicenseSupModel ToModel();
    }

    /// <summary>
    /// Deserialization of this interface goes through the named converter, because Json.NET cannot
    /// construct an interface by itself. Removing the attribute makes any list of these events fail
    /// to load.
    /// </summary>
    [JsonConverter(typeof(SerLicenseSupEventConverter))]
    public interface ISerLicenseSupEvent : IModifiableResource
    {
        /// <summary>
        /// A number of dollars remaining in the support account after this event
        /// </summary>
        float? CurrentBalance { get; set; }

        /// <summary>
        /// The expiration date following this event
        /// </summary>
        DateTime? Expiration { get; set; }

        /// <summary>
        /// Time that this event occurred
        /// </summary>
        DateTime? Time { get; set; }

        /// <summary>
        /// Type of event that occurred with a support license, autoextension or purchase etc.
        /// </summary>
        SupEventType? EventType { get; set; }

        /// <summary>
        /// The value of the event that was processed
        /// </summary>
        float? Value { get; set; }

        /// <summary>
        /// Converter
        /// </summary>
        /// <returns></returns>
        LicenseSupEventModel ToModel();
    }

    /// <summary>
    /// The converter lets Json.NET build a concrete type behind this interface. Without it, reading
    /// linked PTZ info fails.
    /// </summary>
    [JsonConverter(typeof(SerLinkedPtzInfoConverter))]
    public interface ISerLinkedPtzInfo
    {
        /// <summary>
        /// Address of the linked PTZ device. Name is its display label.
        /// </summary>
        string IP { get; }

        string Name { get; }
    }

    public interface ISerLogs
    {
        /// <summary>
        /// A list of Logs.
        /// </summary>
        IList<ISerLog> Logs { get; }

        /// <summary>
        /// Request that the system triggers log generation
        /// </summary>
        /// <returns></returns>
        Task<ISerLog> RequestAddLogAsync();
    }

    public interface ISerLog
    {
        /// <summary>
        /// Completed date time of the log.
        /// </summary>
        DateTime Completed { get; }

        /// <summary>
        /// Log id, this only changes when the log has completed acquisition.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Initiated date and time of the log.
        /// </summary>
        DateTime Initiated { get; }

        /// <summary>
        /// Controlled retrieval of log data from the the log download service of the system as data is provided asynchronously and controlled with download callback blocks.
        /// </summary>
        /// <param name="logFileName">Log file name of interest.</param>
        /// <param name="downloadCallbacks">SerDownloadCallbacks structure holding the download related callbacks. Specify this structure with 'WriteChunk' Method to read the download content too.
        /// For example: SerDownloadCallbacks.WriteChunk = data => { DownloadedContent += new StreamReader(data).ReadToEnd(); };
        /// SerDownloadCallbacks.CompletedSuccessfully - bool, Indicates success or failure.
        /// SerDownloadCallbacks.AttemptResume - bool, indicates if the partial data from prior download exits and available to resume download from where it left off.
        /// SerDownloadCallbacks.DownloadCompleted - bool, True if completed or has been canceled.
        /// </param>
        /// <returns></returns>
        Task<bool> GetLogData(string logFileName, SerDownloadCallbacks downloadCallbacks);

        /// <summary>
        /// Reloads the log state from the server. Id changes only once acquisition completes, so
        /// poll with this before downloading.
        /// </summary>
        Task<bool> Refresh();
    }

    public interface ISerEvent
        : ISerResourceBase
        , ISituationProperties
    {
        /// <summary>
        /// The state: new, recalled, acknowledge, or inactive.
        /// </summary>
        string Ack_State { get; }

        /// <summary>
        /// The time.
        /// </summary>
        string Ack_Time { get; }

        /// <summary>
        /// The user who acknowledged this.
        /// </summary>
        string Ack_User { get; }

        /// <summary>
        /// Device ID of the device that initially generated the event.
        /// </summary>
        string Generator_Device_ID { get; }

        /// <summary>
        /// The only settable acknowledgement field. It identifies the client that acknowledges the
        /// event.
        /// </summary>
        string Ack_Client_Id { get; set; }

        /// <summary>
        /// The specific id of this event
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Flags whether this is the first report of the situation rather than a later update.
        /// </summary>
        bool Initial { get; }

        /// <summary>
        /// Gets Property Collection of the Situation
        /// </summary>
        Dictionary<string, object> Properties { get; }

        /// <summary>
        /// Gets severity of the situation
        /// </summary>
        int Severity { get; }

        /// <summary>
        /// Gets Situation Type
        /// </summary>
        string Situation_Type { get; }

        /// <summary>
        /// Gets Device ID of the device that currently generates the situation or in whose name the situation is generated.
        /// </summary>
        string Source_Device_ID { get; }

        /// <summary>
        /// Gets Client ID that currently generates the situation
        /// </summary>
        string Source_Client_ID { get; }

        /// <summary>
        /// Gets Source User Name if the situation was generated by a user.
        /// </summary>
        string Source_User_Name { get; }

        /// <summary>
        /// Date and time the situation occurred.
        /// </summary>       
        string Time { get; }

        /// <summary>
        /// Minimum time, in seconds, before the situation may wake up again once it has been silenced. Zero (0) if not silenced.
        /// </summary>
        int Wakeup { get; }

        /// <summary>
        /// Holds the source device if it came embedded with the event. GetSourceDeviceAsync falls
        /// back to fetching by Source_Device_ID.
        /// </summary>
        ISerDevice EmbeddedDevice { get; }

        /// <summary>
        /// Determine if the event can be acknowledged by the caller
        /// </summary>
        bool Acknowledgeable();

        /// <summary>
        /// Gets http result for the event. If the SourceDevice is not present with the event, 
        /// the source device will be retrieved from the SystemApi via Source_Device_ID.
        /// </summary>
        /// <returns></returns>
        Task<ISerDevice> GetSourceDeviceAsync();

        /// <summary>
        /// Combines the data sources found from the source device and from the event resources.
        /// </summary>
        Task<List<ISerDataSource>> GetAllAssociatedDataSources();

        Task<List<ISerDataSource>> GetDataSourcesFromSourceDevice();

        Task<List<ISerDataSource>> GetDataSourcesFromResources();

        Task<ISerDataSource> GetDataSourceFromProperties();

        /// <summary>
        /// Maps an alarm input index on the source device to its data source.
        /// </summary>
        Task<ISerDataSource> GetDataSourceIdFromAlarmIndex(int alarmIndex);

        Task<ISerAccessPoint> GetAccessPointFromProperties();

        Task<ISerAlarmInput> GetAlarmInputFromProperties();

        /// <summary>
        /// The Get*FromProperties helpers read ids from the Properties dictionary without a server
        /// request. The async variants fetch the resources those ids name.
        /// </summary>
        string GetDataSourceIdFromProperties();

        string GetServiceNameFromProperties();

        string GetAccessPointIdFromProperties();

        string GetAlarmInputIdFromProperties();

        /// <summary>
        /// Whether the event should be signalled by sound on the client.
        /// </summary>
        bool Audible_Notify { get; }

        /// <summary>
        /// Acknowledges the event. Check Acknowledgeable first.
        /// </summary>
        Task<EventPostResult> AcknowledgeAsync();

        /// <summary>
        /// The delay is the minimum time in seconds before the situation may wake again, and it is
        /// reported back through Wakeup.
        /// </summary>
        Task<EventPostResult> SilenceAsync(int wakeupDelayInSeconds);

        Task<ISerSituation> GetSituationAsync();
        /// <summary>
        /// The two helpers return the changed values and the original values held in the event
        /// properties for a modification event.
        /// </summary>
        Dictionary<string, object> GetModChangesFromProperties();
        Dictionary<string, object> GetModOriginalFromProperties();
    }

    public interface ISerEventSilence
    {
        /// <summary>
        /// Wakeup delay in seconds sent when silencing an event.
        /// </summary>
        int Wakeup { get; set; }
    }

    /// <summary>
    /// Interface defines interaction with Dranetia Owl via Notification Web Socket and Event SystemAPI rest api
    /// </summary>
    public interface ISerEventNotifier
    {
        /// <summary>
        /// Raised for each event pushed over the notification socket. Nothing arrives until
        /// SubscribeForNotifications is called.
        /// </summary>
        event EventHandler<ISerEvent> OnEventReceived;

        /// <summary>
        /// Event notification for errors that occur re the Socket which can be parsed.
        /// </summary>
        event EventHandler OnNotificationError;

        /// <summary>
        /// Raised when the notification stream stops, either after unsubscribing or when the socket
        /// closes.
        /// </summary>
        event EventHandler OnNotificationsEnded;

        /// <summary>
        /// Get the URL of Websocket connection to Owl
        /// </summary>
        string WebSocketUrl { get; }

        /// <summary>
        /// Raised on each socket heartbeat, so callers can tell a quiet link from a lost one.
        /// </summary>
        event EventHandler OnHeartbeatReceived;

        /// <summary>
        /// Opens the websocket at WebSocketUrl and starts raising the events above. Pair each call
        /// with UnsubscribeForNotifications.
        /// </summary>
        void SubscribeForNotifications();

        void UnsubscribeForNotifications();
    }

    public interface ISerDriver
    {
        /// <summary>
        /// Identifies a device driver by name, type, vendor and version. These values can be used
        /// for DriverType when adding a device.
        /// </summary>
        string Name { get; set; }

        string Type { get; set; }

        string Vendor { get; set; }

        string Version { get; set; }
    }

    public interface ISerDrivers
    {
        IList<ISerDriver> Drivers { get; }
    }

    public interface ISerLimit
    {
        string FieldName { get; }

        string Type { get; }

        /// <summary>
        /// Describes the accepted values for FieldName. DefaultValue, Min, Max and Options are
        /// untyped, so cast them according to Type.
        /// </summary>
        object DefaultValue { get; }

        object Min { get; }

        object Max { get; }

        object[] Options { get; }
    }

    public interface ISerMembers
    {
        /// <summary>
        /// A list of Members.
        /// </summary>
        IList<ISerMember> Members { get; }

        /// <summary>
        /// Returns true if the user has permission to add a member to the interface
        /// </summary>
        bool HasAddMemberPermission { get; }

        /// <summary>
        /// Returns a service new device that is empty and can be filled up and use for adding a new device through interface
        /// </summary>
        /// <returns>New Member ready for adding</returns>
        ISerNewMember GetSerNewMember();

        /// <summary>
        ///  Add a new member to the enterprise
        /// </summary>
        /// <param name="member">New member to be added to enterprise</param>
        /// <returns></returns>
        Task<string> CreateNewMember(ISerNewMember member);

        /// <summary>
        /// Checks administrator credentials against the host and port before CreateNewMember is
        /// called.
        /// </summary>
        Task<bool> ValidateMemberAdministratorCredentials(string username, string password, string host, int port);
    }

    public interface ISerMember : IModifiableResource
    {
        /// <summary>
        /// The member system's identity. ID and Name are read-only, while connection settings can
        /// be changed.
        /// </summary>
        string ID { get; }

        string Host { get; set; }

        string Name { get; }

        string UserName { get; set; }

        string Password { get; set; }

        /// <summary>
        /// Connection state of the member. It is set by the server, not by the client.
        /// </summary>
        MemberState State { get; }

        int Bandwidth { get; set; }

        int Port { get; set; }

        /// <summary>
        /// RTSP capability as an enum. ISerNewMember carries the same setting as a string through
        /// RtspCapabilityToStringConverter.
        /// </summary>
        ProtocolType RtspCapability { get; set; }

        /// <summary>
        /// Reloads this member system from the server.
        /// </summary>
        Task<bool> RefreshMemberSystem();

        /// <summary>
        /// Returns the clips of the given type found for the data source between startTime and
        /// endTime.
        /// </summary>
        Task<IList<ISerClip>> GetClipsAsync(ClipType type, DateTime startTime, DateTime endTime, string dataSourceID);

        /// <summary>
        /// Starts an export on the member for the given data source and time range.
        /// </summary>
        Task CreateExport(ExportType format, string datasourceId, DateTime startTime, DateTime endTime, string comment);
    }

    public interface ISerMarker : IModifiableResource
    {
        /// <summary>
        /// Nullable. A marker without a direction has no orientation.
        /// </summary>
        float? Direction { get; set; }

        string Id { get; set; }

        string LayerName { get; set; }

        string Name { get; set; }

        /// <summary>
        /// The resource this marker points at, such as a camera. EmbeddedResource holds it when it
        /// came embedded.
        /// </summary>
        SerResourceRef ResourceRef { get; set; }

        /// <summary>
        /// X and Y place the marker on its parent drawing.
        /// </summary>
        float X { get; set; }

        float Y { get; set; }

        Task<ISerDrawing> GetParentDrawing();

        ISerResourceBase EmbeddedResource { get; }
    }

    public interface ISerMultiview
    {
        IEnumerable<ISerUserInfo> UserInfo { get; }
    }

    public interface ISerMemberValidationCredentials
    {
        /// <summary>
        /// Credentials checked by ValidateMemberAdministratorCredentials, gathered in one object.
        /// </summary>
        string UserName { get; set; }
        string Password { get; set; }
        string Host { get; set; }
        int Port { get; set; }
    }

    /// <summary>
    /// Cells are read and written through this converter. The Cells array of ISerMonitor depends on
    /// it to be materialized.
    /// </summary>
    [JsonConverter(typeof(SerMonitorCellConverter))]
    public interface ISerMonitorCell : IModifiableResource, IDirtyTrackingResource
    {
        string DataSourceId { get; set; }

        /// <summary>
        /// Position of the cell in the monitor's cell array. It is read-only.
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Playback speed for the cell. The sample JSON shows 1.0 for normal rate.
        /// </summary>
        double Speed { get; set; }

        /// <summary>
        /// Playback time for the cell. Null when no time is set.
        /// </summary>
        DateTime? Time { get; set; }

        DateTime? TimeAnchor { get; }

        /// <summary>
        /// Crop and X/Y/Z hold the digital PTZ state, which is set through
        /// UpdateCellPtzPropertiesAsync.
        /// </summary>
        double? CropWidth { get; set; }

        double? CropHeight { get; set; }

        int? X { get; set; }

        int? Y { get; set; }

        int? Z { get; set; }

        /// <summary>
        /// Returns the link used to edit this cell.
        /// </summary>
        string GetEditLink();
    }

    /// <summary>
    /// Selections arrive as interface-typed items, so this converter is needed to deserialize them.
    /// </summary>
    [JsonConverter(typeof(SerMonitorSelectionConverter))]
    public interface ISerMonitorSelection
    {
        /// <summary>
        /// Identifies the selected monitor and cell, the user who chose them, the input mode, and
        /// the time of the choice.
        /// </summary>
        int MonitorIndex { get; set; }

        int CellIndex { get; set; }

        string Username { get; set; }

        MonitorCellInputMode InputMode { get; set; }

        DateTime LastModifiedTime { get; set; }
    }

    /// <summary>
    /// Walls are built through this converter. Positions and the embedded monitors are
    /// interface-typed and cannot be created by the default serializer.
    /// </summary>
    [JsonConverter(typeof(SerMonitorWallConverter))]
    public interface ISerMonitorWall : IModifiableResource
    {
        string Id { get; set; }

        string Name { get; set; }

        IList<ISerMonitorPosition> Positions { get; set; }

        /// <summary>
        /// Fetches the monitors of the wall. EmbeddedMonitors holds any that came embedded.
        /// </summary>
        Task<IList<ISerMonitor>> GetMonitorsAsync();

        /// <summary>
        /// Builds a position entry that places the monitor id inside the given rectangle on the
        /// wall.
        /// </summary>
        ISerMonitorPosition GetNewSerMonitorPosition(String monitorId, SerRect position);

        IList<ISerMonitor> EmbeddedMonitors { get; }

        /// <summary>
        /// Null indexes are allowed, which presumably clears the selection. Returns false when the
        /// update is refused.
        /// </summary>
        Task<bool> UpdateMonitorCellSelection(int? monitorIndex, int? cellIndex, MonitorCellInputMode inputMode);

        Task<IList<ISerMonitorSelection>> GetMonitorWallCellSelections();
    }

    public interface ISerMonitorWallSelections
    {
        /// <summary>
        /// The current cell selections across the wall.
        /// </summary>
        IList<ISerMonitorSelection> Selections { get; set; }

        Task<bool> UpdateMonitorCellSelection(int? monitorIndex, int? cellIndex, MonitorCellInputMode inputMode);
    }

    /**
     * SerMonitor Interface
     * The Json object resulting from a monitor GET http request is something like
     * 
     * {
     *      "cells":
     *      [
     *          {
     *              "data_source_index":0,
     *              "time":"2020-03-30T09:01:22.420-07:00",
     *              "speed":1.0
     *          },
     *          {
     *              "data_source_index":0,
     *              "time":"2020-03-30T09:00:57.393-07:00",
     *              "speed":1.0
     *           },
     *           ...
     *       ],
     *       "id":"ffd2ded9-56f0-3e6a-bf34-b08b63d825e0",
     *       "layout":"bilevel",
     *       "maximized_cell":null,
     *       "name":"mygreatname"
     *       "_last_modified":"2020-03-30T09:01:23.343-07:00"
     *  }
     **/

    public interface ISerMonitor : IModifiableResource, IDirtyTrackingResource
    {
        /// <summary>
        /// Each JsonProperty name must match the keys in the monitor JSON above ("cells", "id",
        /// "layout", "maximized_cell", "name", "_last_modified"). Renaming one leaves that field
        /// unset on read and sends the wrong key on write.
        /// </summary>
        [JsonProperty("cells")]
        ISerMonitorCell[] Cells { get; set; }

        [JsonProperty("id")]
        string Id { get; set; }

        [JsonProperty("layout")]
        CellLayout Layout { get; set; }

        /// <summary>
        /// Nullable because the server sends null when no cell is maximized, as in the sample
        /// above. A plain int would turn that into cell 0.
        /// </summary>
        [JsonProperty("maximized_cell")]
        int? MaximizedCell { get; set; }

        [JsonProperty("name")]
        string Name { get; set; }

        /// <summary>
        /// The server field carries a leading underscore, so the property name is given in full.
        /// Dropping it would leave LastModified null after every read.
        /// </summary>
        [JsonProperty(PropertyName = "_last_modified")]
        DateTime? LastModified { get; set; }

        [JsonProperty("number")]
        int? Number { get; set; }

        /// <summary>
        /// Has no JsonProperty, so its value comes from the implementation, not the monitor JSON
        /// body.
        /// </summary>
        string DeviceId { get; }

        Task<ISerDevice> GetDeviceAsync();

        /// <summary>
        /// Null arguments are allowed, leaving that value unset.
        /// </summary>
        Task<bool> UpdateCellPtzPropertiesAsync(int cellIndex, int? x, int? y, int? z, double? cropWidth, double? cropHeight);

        /// <summary>
        /// An optional field present on all resources indicating the UUID of the owning
        /// system. It is only present when the resource was obtained through the /systems
        /// hierarchy
        /// </summary>
        [JsonIgnore]
        string SystemId { get; }

        /// <summary>
        /// Reloads the Cells array from the server.
        /// </summary>
        Task RefreshCells();
    }

    public interface ISerMonitorWalls
        : ISerResourceBase
    {
        /// <summary>
        /// MonitorWall objects stored as an IList inside the monitor collection
        /// </summary>
        IList<ISerMonitorWall> MonitorWalls { get; }

        /// <summary>
        /// Property stated true or false dependent on if the current user has the ability to add a MonitorWall to the
        /// collector.  Expected to be query prior to using the AddMonitorWall method otherwise false value of return
        /// expected.
        /// </summary>
        bool HasAddMonitorWallPermission { get; }

        /// <summary>
        /// Get an empty SerMonitorWall construct to fill with up with data to use within the interface AddMonitorWall
        /// </summary>
        /// <returns>SerMonitorWall default constructed</returns>
        ISerNewMonitorWall GetSerNewMonitorWall();

        /// <summary>
        /// Adds the MonitorWall to the parent MonitorWalls resource collection if the wall is properly formed and adds
        /// a list of updated SerMonitors to the monitor collection.
        /// </summary>
        /// <param name="monitorWall">SerMonitorWall object to be added</param>
        /// <returns></returns>
        Task<string> CreateNewMonitorWall(ISerNewMonitorWall monitorWall);
    }

    /// <summary>
    /// Credentials and share path used to write exports to a network location.
    /// </summary>
    public interface ISerNetworkStorageInfo
    {
        /// <summary>
        /// Device Username to write to network share using this 'authentication'
        /// </summary>
        string Username { get; set; }

        /// <summary>
        /// Named token to associate with a SE Device, place to write
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Path on the network to write the data into
        /// </summary>
        string Path { get; set; }
    }

    public interface ISerNewAnalyticBehavior
    {
        /// <summary>
        /// The behavior type decides which of ObjectLineCounter, ObjectInZone or ObjectWrongWayZone
        /// applies.
        /// </summary>
        AnalyticBehaviorType BehaviorType { get; set; }

        bool Enabled { get; set; }

        string Id { get; set; }

        string Name { get; set; }

        ISerObjectLineCounter ObjectLineCounter { get; set; }

        AnalyticObjectType ObjectType { get; set; }

        ISerObjectInZone ObjectInZone { get; set; }

        ISerObjectWrongWayZone ObjectWrongWayZone { get; set; }

        /// <summary>
        /// Nullable. A behavior without a severity leaves the choice to the system.
        /// </summary>
        int? Severity { get; set; }
    }

    public interface ISerNewAnalyticConfig
    {
        /// <summary>
        /// Defines the minimum confidence level required to allow the analysis service to generate an analytic event when it detects an object.
        /// The analysis service calculates the confidence level, which is expressed as a floating-point value between 0.0 and 1.0.
        /// The higher the value, the more confident the analytic service is that it has detected an object. If the attribute is not set, the default value is .8.
        /// 
        /// </summary>
        double MinConfidence { get; set; }

        /// <summary>
        /// The PTZ preset the analytic config applies to.
        /// </summary>
        string PtzPresetName { get; set; }

        SerResolution Size { get; set; }
    }

    public interface ISerNewAnalyticSession
    {
        /// <summary>
        /// Identifies the device, data source and encoding the analytic session runs on. Source is
        /// the media location.
        /// </summary>
        string DataEncodingId { get; set; }

        string DataSourceId { get; set; }

        string DeviceId { get; set; }

        string Id { get; set; }

        Uri Source { get; set; }
    }

    public interface ISerNewClipRequest {
        /// <summary>
        /// Times are strings here, so format them before passing them to the request.
        /// </summary>
        string DataSourceID { get; }

        string DataStorageID { get; }

        string StartTime { get; }

        string EndTime { get; }
    }

    public interface ISerNewConfigVxCluster
    {
        /// <summary>
        /// Nullable, so an unset mode is left out of the cluster configuration.
        /// </summary>
        ClusterAvailabilityMode? AvailabilityMode { get; set; }
        IList<string> Hosts { get; set; }
        IList<string> DatabaseHosts { get; set; }
        string MgTranscast { get; set; }
        string VxCoreVIP { get; set; }
        string VxMediaGatewayVIP { get; set; }
    }

    public interface ISerNewConfigVxNodes
    {
        /// <summary>
        /// Application hosts and database hosts are listed separately for the nodes.
        /// </summary>
        IList<string> Hosts { get; set; }
        IList<string> DatabaseHosts { get; set; }
    }

    public interface ISerNewDevice
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// Human readable name of host, either IP or name
        /// </summary>
        string Host { get; set; }

        /// <summary>
        /// Device IP address, found amongst Host and Endpoints properly.
        /// </summary>
        string Ip { get; set; }

        /// <summary>
        /// Displays any network location that can be used to communicate with the device, including all IP address and host names, ports, protocols, browser timestamps,?and?paths.
        /// </summary>
        ISet<Uri> Endpoints { get; set; }

        /// <summary>
        /// Port number where recording or streaming can be obtained
        /// </summary>
        int? Port { get; set; }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        string Model { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the serial.
        /// </summary>
        string Serial { get; set; }

        /// <summary>
        /// Gets or sets the type.  Type should either be "Streaming Server", "Recording Server", "Recorder Server" or "Video Server".
        /// "Streaming Server" devices are treated as legacy devices.
        /// </summary>
        DeviceType DeviceType { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        string Version { get; set; }

        /// <summary>
        /// Attempt to add the device
        /// </summary>
        bool AutoCommission { get; set; }

        /// <summary>
        /// Extra information required for adding a device, like user name and password
        /// </summary>
        string DriverData { get; set; }

        /// <summary>
        /// We want to set the driver to use to manage the device
        /// </summary>
        string DriverType { get; set; }

        /// <summary>
        /// User name for an RTSP capable device
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// Password for an RTSP capable device
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Vendor of the device
        /// </summary>
        string Vendor { get; set; }

    }

    public interface ISerNewDeviceAssignment
    {
        // identifies device id that the assigment is desired for
        string DeviceId { get; set; }

        // identified the list of data sources associated with the device
        List<String> DataSourceIDs { get; set; }

        // defines the volume group assigned
        string VolumeGroupId { get; set; }
    }

    public interface ISerNewDeviceAssignments
    {
        /// <summary>
        /// Several device assignments are sent together in one request.
        /// </summary>
        IList<ISerNewDeviceAssignment> Assignments { get; set; }
    }

    public interface ISerNewDigitalPtzPreset
    {
        /// <summary>
        /// Lower-case names match the JSON keys sent for a digital PTZ preset. Changing them
        /// changes the request body.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        string Name { get; set; }

        [JsonProperty(PropertyName = "x")]
        double X { get; set; }

        [JsonProperty(PropertyName = "y")]
        double Y { get; set; }

        [JsonProperty(PropertyName = "z")]
        double Z { get; set; }
    }

    public interface ISerNewDrawing
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }
    }

    public interface ISerDrawings
    {
        /// <summary>
        /// Contains the list of drawings inside the drawing container.
        /// </summary>
        List<ISerDrawing> DrawingItems { get; }

        /// <summary>
        /// Add a series of drawings to the collection.
        /// </summary>
        /// <param name="newDrawing"></param>
        Task<ISerDrawing> AddDrawing(ISerNewDrawing newDrawing);
    }

    public interface ISerDrawing : IModifiableResource, ISerResourceBase
    {
        /// <summary>
        /// Id of drawing, assigned by system
        /// </summary>
        string ID { get; set; }

        /// <summary>
        /// Name of the drawing and how it identifies to User(n) of multiple users.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Image type, SVG or PNG and used by user application for expected image type.
        /// </summary>
        DrawingImageType ImageType { get; set; }

        /// <summary>
        /// Date and time the drawing was last modified or updated
        /// </summary>
        DateTime? LastModified { get; set; }

        /// <summary>
        /// Provider (?)
        /// </summary>
        string Provider { get; set; }
        /// <summary>
        /// These display options are nullable, so unset values are left unchanged. The colors are
        /// packed as unsigned integers.
        /// </summary>
        bool? ShowCameraNumbers { get; set; }
        uint? BackgroundColor { get; set; }
        uint? CameraNumberColor { get; set; }
        int? MarkerSize { get; set; }

        /// <summary>
        /// Add a marker to the drawing designated.
        /// </summary>
        /// <param name="newMarker">New marker object to be added to the drawing</param>
        Task<ISerMarker> AddMarker(SerNewMarker newMarker);

        /// <summary>
        /// Uploads fileName as the drawing background with the given image type.
        /// </summary>
        Task<SerenityResponse> SetImage(string fileName, DrawingImageType imageType);

        /// <summary>
        /// Download the drawing background image to disk
        /// </summary>
        /// <param name="path">Path to store the drawing background to</param>
        /// <param name="downloadCallbacks">DownloadCallbacks structure holding the download related callbacks. Specify this structure with 'WriteChunk' Method to read the download content too.
        ///     For example: SerDownloadCallbacks.WriteChunk = data => { DownloadedContent += new StreamReader(data).ReadToEnd(); };
        ///     SerDownloadCallbacks.CompletedSuccessfully - bool, Indicates success or failure.
        ///     SerDownloadCallbacks.AttemptResume - bool, indicates if the partial data from prior download exits and available to resume download from where it left off.</param>
        /// <returns></returns>
        Task DownloadImage(string path, SerDownloadCallbacks downloadCallbacks);

        /// <summary>
        /// Gets the list of markers contained in the system for this drawing as interface constructs
        /// operates on the current states of each member and represents the current drawing state
        /// </summary>
        Task<IList<ISerMarker>> GetMarkers(PageCallback<ISerMarker> pageCallback = null, bool allowCache = false, IDictionary<string, string> queryParams = null);

        /// <summary>
        /// Gets a specific marker object from the drawing as specified by the uid of that marker as an ISerMarker object.
        /// </summary>
        /// <param name="id">Specific id of marker</param>
        Task<ISerMarker> GetMarker(string id);

        /// <summary>
        /// Gets a specific drawings markers and updated values from PATCH of server system to local object utilizing the uid.
        /// </summary>
        Task<bool> Refresh();


        /// <summary>
        /// Executes specific query imported from FlurlRequest object as provided by the SerenitySystemApi implementation which finds the
        /// count of all markers that are associated with 'camera'.
        /// </summary>
        /// <returns>response counted of a query as a int object</returns>
        Task<int> GetCountOfCameras();
    }

    public interface ISerNewEvent
    {
        /// <summary>
        /// The fields describe a new event, including the situation type and its source device or
        /// user.
        /// </summary>
        string SituationType { get; }

        string SourceDeviceID { get; }

        string SourceUserName { get; }

        DateTime Time { get; }
    }

    public interface ISerNewExport : ISerResourceBase
    {
        /// <summary>
        /// Protect is a string here, whereas the estimate request uses a bool.
        /// </summary>
        List<ISerNewExportClip> Export_Clips { get; set; }
        string Format { get; set; }
        string Name { get; set; }
        string Protect { get; set; }
    }

    public interface ISerNewExportClip
    {
        /// <summary>
        /// Each clip covers one data source from Start_Time to End_Time.
        /// </summary>
        string Data_Source_ID { get; set; }
        DateTime Start_Time { get; set; }
        DateTime End_Time { get; set; }
        string DataEncodingID { get; set; }
    }

    public interface ISerNewExportTo : ISerResourceBase
    {
        /// <summary>
        /// Network share that receives the export instead of the default location.
        /// </summary>
        SerNetworkStorageInfo AlternateLocation { get; set; }
        List<ISerNewExportClip> ExportClips { get; set; }
        string Format { get; set; }
        string Name { get; set; }
        string Protect { get; set; }
    }

    public interface ISerNewFile
    {
        /// <summary>
        /// Name of the file, following external specified patterns.
        /// </summary>
        string Filename { get; }
    }

    /// <summary>
    /// At this time, this interface is to used to add a new Member with a specific use-case:
    /// Reach to 'MS configured' (MultiSite configured) state
    /// Settings:
    ///  Unspecified Port and unspecified RtspCapability
    /// results in a SAAS_DISCOVERED state only...
    /// This interface is included within Dranetia.Serenity.ClientLibrary for testing purposes.
    /// </summary>
    public interface ISerNewMember
    {
        /// <summary>
        /// Host domain of the new member
        /// </summary>
        string Host { get; set; }

        /// <summary>
        /// User name for connection
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// Password for connection
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Bandwidth in MB utilized
        /// </summary>
        int Bandwidth { get; set; }

        /// <summary>
        /// Port number for remote access
        /// </summary>
        int Port { get; set; }

        /// <summary>
        /// Indicates if the remote member has RTSP support for streaming media and 
        /// remote commands in a stlyle similar to Telnet or FTP.
        /// </summary>
        string RtspCapability { get; set; }

        /// <summary>
        /// Converts the enum to the string form that RtspCapability carries.
        /// </summary>
        string RtspCapabilityToStringConverter(ProtocolType protocolType);
    }

    public interface ISerNewMjpegDataSession
    {
        /// <summary>
        /// Nullable settings are left to the server's defaults when unset.
        /// </summary>
        int? Quality { get; set; }

        DateTime? Time { get; set; }

        int? XResolution { get; set; }
        int? YResolution { get; set; }

        IList<OverlayType> Overlays { get; set; }
    }

    public interface ISerNewMonitorWall
    {
        string Name { get; set; }
    }

    public interface ISerNewPixelSearch
    {
        /// <summary>
        /// Columns and Rows split the image into a grid. Zones mark the areas searched between the
        /// optional start and end times.
        /// </summary>
        int Columns { get; set; }

        int Rows { get; set; }

        DateTime? SearchStartTime { get; set; }

        DateTime? SearchEndTime { get; set; }

        List<SerRect> Zones { get; set; }
    }

    public interface ISerNewPrivilege
    {
        /// <summary>
        /// The permission granted and its priority.
        /// </summary>
        PermissionId PermissionId { get; set; }
        int Priority { get; set; }
    }

    public interface ISerNewPtzPreset
    {
        /// <summary>
        /// PTZ index preset.
        /// </summary>
        [JsonProperty(PropertyName = "index")]
        int Index { get; set; }
    }

    public interface ISerNewRole
    {
        /// <summary>
        /// A unique name expected when a role is created.
        /// </summary>
        string Name { get; set; }
    }

    /// <summary>
    /// Creates an object for insertion into a ISerNewRule object.  A ISerNewRule contains a trigger.
    ///
    ///{
    ///  "rules" : [
    ///     {
    ///        "name" : "put name on device",
    ///        "trigger" : {
    ///           "conditions" :
    ///           [
    ///              {
    ///                 "property": "video_quality",
    ///                 "op": "=",
    ///                 "value": "poor"
    ///              }
    ///           ],
    ///           "situation_type": "media_problem",
    ///           "source_device_id": "phoenix:/devices/controllers/0c03f136-e677-35c9-bbc8-1a986ebffc5f/cameras/4a56ca9e-6c81-31b8-b838-f4b084010495"
    ///        }
    ///     }
    ///  ]
    ///}
    ///
    /// </summary>
    public interface ISerNewRule
    {
        /// <summary>
        /// The rule fires on its Triggers and runs its Responses. TimeTableIds optionally restrict
        /// when it is active.
        /// </summary>
        string Name { get; set; }

        bool Enabled { get; set; }

        List<SerResourceBase> Responses { get; set; }

        List<string> TimeTableIds { get; set; }

        List<ISerRuleTrigger> Triggers { get; set; }

        /// <summary>
        /// Builds a trigger for the situation type over the given resources for adding to Triggers.
        /// </summary>
        ISerRuleTrigger GetNewSerRuleTrigger(string situationType, List<SerResourceRef> resourceRefs);
    }

    public interface ISerNewSchedule
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value> 
        string Name { get; set; }

        /// <summary>
        /// Gets or sets whether all the dataSources are applied or just some of them
        /// </summary>
        bool AllDataSources { get; set; }

        /// <summary>
        /// The ID of the schedule (usually a GUID)
        /// </summary>
        string NewScheduleId { get; set; }

        /// <summary>
        /// Each trigger ties a time table to an action and event, with pre/post trigger times,
        /// timeout and frame rate.
        /// </summary>
        IList<ISerNewScheduleTrigger> ScheduleTriggers { get; set; }

    }

    public interface ISerNewScheduleTrigger
    {
        string Action { get; set; }
        string Event { get; set; }
        string EventInactive { get; set; }
        RecordFramerate Framerate { get; set; }
        int PostTrigger { get; set; }
        int PreTrigger { get; set; }
        int Timeout { get; set; }
        string TimeTableId { get; set; }
    }
}
