/*
 * Declares the contracts for the Serenity resource model: time tables, users, notifications,
 * analytic zones, privileges, PTZ control, relays, reports, the repository root, roles, rules,
 * schedules, situations and SMTP settings. Many of the contracts extend IModifiableResource or
 * ISerResourceBase. Several carry a JsonConverter attribute, so Json.NET reads and writes them
 * through the named converter types rather than by default member mapping. Remote operations
 * return Task, and the repository exposes some collections as ObservableResult. Collections often
 * pair a list with a HasAdd…Permission flag and an add or create method.
 */
using RelayState = Dranetia.Serenity.Enums.RelayState;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common;
using Dranetia.Phoenix.Common.Analytics;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Units;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Primitives;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Custom.Ptz;
using Dranetia.Serenity.Transport;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Describes a time table to be created. StartDate and EndDate are plain strings here, and
    /// WeeklyTimeRanges has only a getter, so callers fill the existing list rather than replace
    /// it.
    /// </summary>
    public interface ISerNewTimeTable
    {
        string Name { get; set; }

        string StartDate { get; set; }

        string EndDate { get; set; }

        IList<ISerTimeRange> WeeklyTimeRanges { get; }

        /// <summary>
        /// One factory overload builds an empty range; the other builds one from a day and two
        /// TimeSpan bounds. Neither signature shows the range being added to WeeklyTimeRanges.
        /// </summary>
        ISerTimeRange GetNewSerTimeRange();

        ISerTimeRange GetNewSerTimeRange(DayOfWeek day, TimeSpan from, TimeSpan to);
    }

    /// <summary>
    /// Every member is settable, including NewUserId and the PhoneNumbers list, which, unlike
    /// WeeklyTimeRanges, can be replaced wholesale.
    /// </summary>
    public interface ISerNewUser
    {
        string Name { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        string Password { get; set; }

        string Notes { get; set; }

        string EmployeeId { get; set; }

        bool ChangePassword { get; set; }

        List<ISerPhoneNumber> PhoneNumbers { get; set; }

        string NewUserId { get; set; }
    }

    /// <summary>
    /// Id is read-only while RoleIds and UserIds are settable string-ID lists, so recipients are
    /// changed by editing those lists.
    /// </summary>
    public interface ISerNotification : IModifiableResource
    {
        string Id { get; }

        List<string> RoleIds { get; set; }

        List<string> UserIds { get; set; }
    }

    public interface ISerNotifications
    {
        IList<ISerNotification> Items { get; }

        Task<ISerNotification> CreateNotification();
    }

    [JsonConverter(typeof(SerObjectInZoneConverter))]
    public interface ISerObjectInZone
    {
        /// <summary>
        /// JsonIgnore keeps default member serialization off Vertices, leaving any handling of the
        /// points to SerObjectInZoneConverter.
        /// </summary>
        [JsonIgnore]
        List<SerPoint> Vertices { get; }
    }

    /// <summary>
    /// The nullable ints and LineCounterType can be null, so readers must test HasValue before
    /// using them.
    /// </summary>
    [JsonConverter(typeof(SerObjectLineCounterConverter))]
    public interface ISerObjectLineCounter : ICounterAnalytic
    {
        SerPoint EndPoint { get; }

        int? EventWindowSecs { get; }

        bool EventsEnabled { get; }

        string LeftCountLabel { get; }

        LineCounterType? LineCounterType { get; }

        int? MaxCountThreshold { get; }

        string RightCountLabel { get; }

        /// <summary>
        /// StartPoint and EndPoint are the two ends of the counted line.
        /// </summary>
        SerPoint StartPoint { get; }
    }

    [JsonConverter(typeof(SerObjectWrongWayZoneConverter))]
    public interface ISerObjectWrongWayZone
    {
        /// <summary>
        /// MinTriggerAngle is nullable, and Zone is excluded from default serialization the same
        /// way Vertices is in ISerObjectInZone.
        /// </summary>
        int? MinTriggerAngle { get; }

        ISerVector Vector { get; }

        [JsonIgnore]
        List<SerPoint> Zone { get; }
    }

    public interface ISerOrganization : IModifiableResource
    {
        string Name { get; set; }
    }

    /// <summary>
    /// The schema is recursive: each node holds a list of child schemas of the same type, so
    /// walking it needs recursion or a stack.
    /// </summary>
    public interface ISerPermissionSchema
    {
        bool IsGroup { get; set; }
        string Name { get; set; }
        IList<ISerPermissionSchema> PermissionSchema { get; }
        IList<string> Restrictions { get; set; }
    }

    public interface ISerPhoneNumber
    {
        string Number { get; set; }
        /// <summary>
        /// Number can be changed, but PhoneType only has a getter.
        /// </summary>
        PhoneType PhoneType { get; }
    }

    /// <summary>
    /// Clips can be read as just the first page or as the full set, with a PageCallback receiving
    /// pages along the way. RefreshStatus returns a nullable status separately from the settable
    /// Status property.
    /// </summary>
    public interface ISerPixelSearch : IModifiableResource
    {
        PixelSearchStatus? Status { get; set; }

        Task<PageData<ISerClip>> GetFirstPageOfClipsAsync();

        Task<IList<ISerClip>> GetAllClipsAsync(PageCallback<ISerClip> pageCallback);

        /// <summary>
        /// The result is PixelSearchStatus?, so a null status has to be handled.
        /// </summary>
        Task<PixelSearchStatus?> RefreshStatus();
    }

    /// <summary>
    /// Json.NET handles this type through SerPriorFieldValueConverter. The values are collected per
    /// string key in ISerResourceMeta.PriorFieldValues.
    /// </summary>
    [JsonConverter(typeof(SerPriorFieldValueConverter))]
    public interface ISerPriorFieldValue
    {
        DateTime ModifiedAt { get; set; }
        string Value { get; set; }
    }

    /// <summary>
    /// The privilege keeps both included and excluded resource lists plus separate total counts.
    /// Because ISerRole.GetSerPrivilegesWithResourceCountAsync returns counts without resources,
    /// read TotalResourcesCount rather than Resources.Count when the lists may be empty.
    /// </summary>
    public interface ISerPrivilege : IModifiableResource
    {
        string Id { get; set; }
        int Priority { get; set; }
        bool Restricted { get; set; }

        bool ExcludeRestricted { get; set; }

        PermissionId PermissionId { get; set; }

        IList<ISerResource> Resources { get; }

        IList<ISerResource> ExcludedResources { get; }

        int TotalResourcesCount { get; }

        int TotalExcludedResourcesCount { get; }

        /// <summary>
        /// Link and unlink both take a list of resource ID strings plus a resource type string, and
        /// report their outcome as a Task of bool.
        /// </summary>
        Task<bool> LinkResource(List<string> resources, string resourceType);

        Task<bool> UnLinkResource(List<string> resources, string resourceType);

        /// <summary>
        /// pageCallback defaults to null. When supplied, it receives each PageData of resources as
        /// a Func returning bool.
        /// </summary>
        Task<IList<ISerResource>> GetResources(Func<PageData<ISerResource>, bool> pageCallback = null);
    }

    public interface ISerPrivileges
    {
        bool HasAddPrivilegePermission { get; }

        /// <summary>
        /// Returns a SerenityResponse rather than the new privilege; HasAddPrivilegePermission is
        /// exposed alongside it.
        /// </summary>
        Task<SerenityResponse> AddPrivilege(ISerNewPrivilege privilege);

        IList<ISerPrivilege> Privileges { get; }
    }

    /// <summary>
    /// PTZ control exposes motion, focus and iris methods together with availability flags that
    /// pair with them: IsClickToCenterAvailable with ClickToCenter, IsZoomToBoxAvailable with
    /// ZoomToBox, IsRefreshPresetsAndPatternsAvailable with RefreshPresetsAndPatterns, CanLock with
    /// the lock calls, and CanSendLinkedPtzPoint with SendLinkedPtzPoint. Locking is reachable both
    /// through the Locked property and through GetPtzLock/SetPtzLock.
    /// </summary>
    public interface ISerPtzController
    {
        bool Locked { get; set; }
        int? vx { get; set; }

        int? vy { get; set; }

        int? vz { get; set; }

        int? x { get; set; }

        int? y { get; set; }

        int? z { get; set; }

        int? focus { get; set; }

        int? vfocus { get; set; }

        int? iris { get; set; }

        int? viris { get; set; }

        bool IsClickToCenterAvailable { get; }

        bool IsZoomToBoxAvailable { get; }

        bool IsRefreshPresetsAndPatternsAvailable { get; }
        /// <summary>
        /// Limits returns a PtzLimits value describing the controller's bounds.
        /// </summary>
        PtzLimits Limits { get; }

        /// <summary>
        /// PtzStarted and PtzStopped both carry PtzEventArgs; subscribers should detach to avoid
        /// keeping handlers alive.
        /// </summary>
        event EventHandler<PtzEventArgs> PtzStarted;
        event EventHandler<PtzEventArgs> PtzStopped;
        /// <summary>
        /// Every parameter is nullable, so each value can be omitted on its own.
        /// </summary>
        Task PTZ(int? vx, int? vy, int? vz, int? xOffset, int? yOffset, int? zOffset);

        /// <summary>
        /// Adds absolute and velocity values for focus and iris to the six-value overload, the same
        /// pairs that Focus and Iris accept separately.
        /// </summary>
        Task PTZ(int? vx, int? vy, int? vz, int? xOffset, int? yOffset, int? zOffset,
            int? focusAbsolute, int? focusVelocity, int? irisAbsolute, int? irisVelocity);

        /// <summary>
        /// Unlike PTZ, these take non-nullable ints, so every coordinate must be supplied.
        /// </summary>
        Task ClickToCenter(int xPercent, int yPercent, int zPercent);

        Task ZoomToBox(int x, int y, int z);

        Task ZoomAbsolute(int z);

        Task<SerPtzLockState> GetPtzLock();

        Task SetPtzLock(SerPtzLockState lockState);

        Task<SerPtzPresets> GetPtzPresetsAsync();

        Task<SerPtzPatterns> GetPtzPatternsAsync();

        Task RefreshPresetsAndPatterns();

        Task Focus(int? focusAbsolute, int? focusVelocity);

        Task Iris(int? irisAbsolute, int? irisVelocity);

        bool CanLock { get; }

        /// <summary>
        /// PresetIndexRange is a Limit giving the range for preset indexes.
        /// </summary>
        Limit PresetIndexRange { get; }

        Task<ISerUser> GetPtzUser();

        /// <summary>
        /// Gets whether the controller can send ptz positions to a linked ptz controller
        /// </summary>
        bool CanSendLinkedPtzPoint { get; }

        /// <summary>
        /// Sends a linked ptz point
        /// </summary>
        Task SendLinkedPtzPoint(SerOpteraPtzPoint request);
    }

    /// <summary>
    /// The relay can be read through the settable State property or switched with
    /// ActivateRelayAsync and DeactivateRelayAsync. Its device is available both as EmbeddedDevice
    /// without a call and through GetDeviceAsync.
    /// </summary>
    public interface ISerRelayOutput : IModifiableResource
    {
        string Description { get; set; }

        bool Enabled { get; set; }

        string Id { get; set; }

        string Name { get; set; }

        RelayState State { get; set; }

        ISerDevice EmbeddedDevice { get; }

        Task<ISerDevice> GetDeviceAsync();

        Task ActivateRelayAsync();

        Task DeactivateRelayAsync();
    }

    public interface ISerRelayOutputs
    {
        IList<ISerRelayOutput> Relays { get; }
    }

    public interface ISerRelayTrigger
    {
        RelayState State { get; set; }
    }

    /// <summary>
    /// Every property is read-only. Changes go through DeleteAsync, and Refresh returns an
    /// ISerReport that callers should use instead of the old instance.
    /// </summary>
    [JsonConverter(typeof(SerReportConverter))]
    public interface ISerReport : ISerResourceBase
    {
        SerReportFormat Format { get; }

        string Id { get; }

        string Name { get; }

        string Owner { get; }

        SerReportStatus Status { get; }

        SerReportStatusReason StatusReason { get; }

        DateTime Time { get; }

        SerReportType ReportType { get; }

        Task<SerenityResponse> DeleteAsync();

        /// <summary>
        /// The caller supplies the output Stream, and the report writes its data into it; success
        /// comes back as a Task of bool.
        /// </summary>
        Task<bool> WriteDataAsync(Stream outputStream);

        Task<ISerReport> Refresh();
    }

    /// <summary>
    /// Combines the settable template fields of ISerReportTemplateBase with a read-only Id and
    /// Owner. ReportType is nullable here, though it is non-null on ISerReport.
    /// </summary>
    [JsonConverter(typeof(SerReportTemplateConverter))]
    public interface ISerReportTemplate : ISerReportTemplateBase, ISerResourceBase, IModifiableResource
    {
        string Id { get; }

        string Owner { get; }

        SerReportType? ReportType { get; }
    }

    /// <summary>
    /// Scheduling is expressed by Recur, a list of SerDayOfWeek, together with RecurTime; EndTime,
    /// Interval and Language are nullable and may be absent.
    /// </summary>
    public interface ISerReportTemplateBase
    {
        int Duration { get; set; }

        DateTime? EndTime { get; set; }

        IList<SerReportField> Fields { get; set; }

        IList<SerReportFilter> Filters { get; set; }

        SerReportFormat Format { get; set; }

        SerTimeInterval? Interval { get; set; }

        SerLanguage? Language { get; set; }

        string Name { get; set; }

        IList<SerDayOfWeek> Recur { get; set; }

        SerTimeOfDay RecurTime { get; set; }

        SerNetworkStorageInfo StorageLocation { get; set; }
    }

    [JsonConverter(typeof(SerReportTemplatesConverter))]
    public interface ISerReportTemplates
    {
        /// <summary>
        /// Two separate lists are exposed: ReportTemplates and AvailableReportTemplates.
        /// </summary>
        IList<ISerReportTemplate> ReportTemplates { get; }

        IList<ISerReportTemplate> AvailableReportTemplates { get; }

        Task<SerenityResponse> AddReportTemplateAsync(SerNewReportTemplate serNewReportTemplate);
    }

    [JsonConverter(typeof(SerReportsConverter))]
    public interface ISerReports : ISerCollectionBase
    {
        IList<ISerReport> Reports { get; }

        Task<SerenityResponse> AddReportAsync(SerNewReport serNewReport);
    }

    /// <summary>
    /// The root entry point groups the sub-repositories with system-level queries. Optional
    /// systemId parameters default to null. HasManageViewsPermission and HasPlaybackPermission
    /// answer synchronously, while the other permission checks are asynchronous.
    /// </summary>
    public interface ISerRepository
    {
        ISerenityConnectionStore ConnectionStore { get; }

        IDataSourceRepository DataSources { get; }

        ITagRepository Tags { get; }

        IDeviceRepository Devices { get; }

        IBookmarkRepository Bookmarks { get; }

        IMonitorRepository Monitors { get; }

        IEventRepository Events { get; }

        IDrawingRepository Drawings { get; }

        Task<IList<ISerMonitorWalls>> GetMonitorWallsAsync();

        /// <summary>
        /// Both data-storage queries return ObservableResult rather than Task. includeEdge and
        /// restrictAggregatedDevices default to false, and dataStorageId defaults to null.
        /// </summary>
        ObservableResult<ISerDataStorage> GetAllDataStoragesAsync(bool includeEdge = false, bool restrictAggregatedDevices = false);

        ObservableResult<ISerDataStorage> GetDataStoragesAsync(string dataStorageId = null, bool includeEdge = false, bool restrictAggregatedDevices = false);

        Task<ISerExports> GetExportGlobalProperties(string systemId);

        Task<List<ISerExport>> GetExportsAsync(bool trash = false);

        Task<ISerExportEstimate> GetExportEstimateAsync(ISerEstimateExportRequest estimateExportRequest, string systemId);

        Task<List<ISerMember>> GetMembersAsync();

        /// <summary>
        /// LastRelayOutputRequestResults is exposed as an IEnumerable next to this query.
        /// </summary>
        ObservableResult<ISerRelayOutput> GetAllRelayOutputsAsync();

        IEnumerable<ISerRelayOutput> LastRelayOutputRequestResults { get; }

        /// <summary>
        /// Two overloads: one for ISerNewExport and one for ISerNewExportTo, both returning
        /// AddExportResultType.
        /// </summary>
        Task<AddExportResultType> AddExport(ISerNewExport newExport);

        Task<AddExportResultType> AddExport(ISerNewExportTo newExportTo);

        void ClearData();

        string GetAuthToken(string systemId);

        Task<bool> HasAddClientEventPermission(string systemId);

        Task<bool> HasAddExportPermission(string systemId = null);

        Task<bool> HasAddExportToPermission(string systemId = null);

        Task<bool> HasAddEstimateExportRequestPermissionAsync(string systemId = null);

        Task<bool> HasCollabTabPermission(string systemId = null);

        bool HasManageViewsPermission(string systemId = null);

        bool HasPlaybackPermission(string systemId = null);

        ISerSystem GetSystem(string systemId);

        /// <summary>
        /// A system can be looked up either by its ID string or from a SystemModel.
        /// </summary>
        ISerSystem GetSystem(SystemModel systemModel);

        Task<IList<ISerTag>> GetAllFolderTags();
    }

    public interface ISerResource
    {
        string Type { get; set; }
        string SystemId { get; }
        string ResourceId { get; set; }
        string Name { get; set; }
    }

    /// <summary>
    /// Carries the Links and Limits dictionaries. The limit helpers take property paths such as
    /// "rtsp/port", and GetDefaultValue falls back to the caller's value when no default can be
    /// obtained.
    /// </summary>
    public interface ISerResourceBase
    {
        string Type { get; set; }
        Dictionary<string, string> Links { get; set; }
        Dictionary<string, SerLimit> Limits { get; set; }

        /// <summary>
        /// Determines if a given writable field is read only based on its limit flags.
        /// </summary>
        bool IsWritableFieldReadOnly(string propertyName);

        /// <summary>
        /// Determines if a given field/property/method/limit flag is supported by the resource
        /// </summary>
        bool IsFieldSupported(string propertyName);

        /// <summary>
        /// Returns the <see cref="ISerLimit"/> instance for the writable field.
        /// </summary>
        /// <param name="propertyName">The name of the property to retrieve a limit instance e.g. "rtsp/port".</param>
        ISerLimit GetLimit(string propertyName);

        /// <summary>
        /// Returns the <c>DefaultValue</c> for the writable field if defined otherwise returns the provided
        /// <paramref name="fallbackValue"/>.
        /// </summary>
        /// <param name="propertyName">The name of the property to retrieve its <c>DefaultValue</c> e.g. "rtsp/port".</param>
        /// <param name="fallbackValue">The fall back value if <c>DefaultValue</c> cannot be obtained.</param>
        /// <typeparam name="T">The expected return type.</typeparam>
        T GetDefaultValue<T>(string propertyName, T fallbackValue);

        /// <summary>
        /// Gets the API version of the Serenity host that was queried to obtain this resource.
        /// </summary>
        Version ApiVersion { get; }

        /// <summary>
        /// Gets or sets  the Serenity client.
        /// </summary>
        ISerenityClient Client { get; set; }

        /// <summary>
        /// Gets the ID of the system this object was obtained from.
        /// </summary>
        string OriginSystemId { get; }

        /// <summary>
        /// SystemId is declared separately from OriginSystemId, which is documented as the system
        /// the object was obtained from.
        /// </summary>
        string SystemId { get; }

        string SystemName { get; }
    }

    public interface ISerResourceBoolean
    {
        bool Value { get; set; }
    }

    public interface ISerResourceMeta
    {
        /// <summary>
        /// Maps string keys to lists of prior values, each with a ModifiedAt timestamp.
        /// </summary>
        Dictionary<string, IList<ISerPriorFieldValue>> PriorFieldValues { get; set; }
    }

    public interface ISerResourceString
    {
        string Value { get; set; }
    }

    public interface ISerRetention
    {
        DateTime? OldestRecording { get; set; }
    }

    /// <summary>
    /// A role offers three privilege fetches: the plain collection, privileges with their
    /// resources, and privileges with counts only. The Privileges and Users lists are exposed
    /// directly.
    /// </summary>
    public interface ISerRole : IModifiableResource
    {
        string Id { get; set; }
        bool Internal { get; set; }
        string Name { get; set; }

        bool IsAdministrator { get; }

        bool HasGetPrivilegePermission { get; }

        bool HasDeletePermission { get; }

        bool HasEditPermission { get; }

        Task<bool> HasAdminPermissionAsync();

        Task<bool> HasPermissionAsync(PermissionId permission);

        Task<ISerPrivileges> GetSerPrivilegesAsync();

        IList<ISerUser> Users { get; }

        IList<ISerPrivilege> Privileges { get; }

        bool IsRoleRemovable { get; }

        Task<IList<ISerPrivilege>> GetSerPrivilegesWithResourceAsync();

        /// <summary>
        /// This api for fetching list of privilableges only with count of resources linked does not give the resources.
        /// </summary>
        /// <returns>list of privileges with count</returns>
        Task<IList<ISerPrivilege>> GetSerPrivilegesWithResourceCountAsync();

        Task<ISerPrivileges> GetPrivilegeLinksAsync();
    }

    public interface ISerRoles
    {
        bool HasAddRolePermission { get; }

        Task<ISerPermissionSchema> GetPermissionSchemaAsync();

        Task<SerenityResponse> AddRole(ISerNewRole newRole);
    }

    /// <summary>
    /// TimeTableIds stores ID strings, and GetTimeTablesAsync resolves them into ISerTimeTable
    /// objects. Responses uses the concrete SerResourceBase type rather than an interface.
    /// </summary>
    [JsonConverter(typeof(SerRuleConverter))]
    public interface ISerRule : IModifiableResource
    {
        string Id { get; set; }
        string Name { get; set; }
        bool Enabled { get; set; }

        List<string> TimeTableIds { get; set; }

        List<ISerRuleTrigger> Triggers { get; set; }

        List<SerResourceBase> Responses { get; set; }

        Task<List<ISerTimeTable>> GetTimeTablesAsync();

        /// <summary>
        /// Factory for a trigger built from a situation type string and a list of SerResourceRef.
        /// </summary>
        ISerRuleTrigger GetNewSerRuleTrigger(string situationType, List<SerResourceRef> resourceRefs);
    }

    [JsonConverter(typeof(SerRuleTriggerConverter))]
    public interface ISerRuleTrigger
    {
        string SituationType { get; set; }
        List<SerResourceRef> ResourceRefs { get; set; }
    }

    public interface ISerRules
    {
        IList<ISerRule> Rules { get; }

        bool HasAddRulePermission { get; }

        /// <summary>
        /// Obtain a blank rule from GetSerNewRule, fill it in, then pass it to CreateNewRule, which
        /// returns a Task of string.
        /// </summary>
        ISerNewRule GetSerNewRule();

        Task<string> CreateNewRule(ISerNewRule rule);
    }

    /// <summary>
    /// Linked data sources are managed through ID lists with LinkDataSource and UnLinkDataSource,
    /// alongside the AllDataSources flag.
    /// </summary>
    public interface ISerSchedule : IModifiableResource
    {
        string Action { get; set; }

        string Id { get; }

        string Name { get; set; }

        bool AllDataSources { get; set; }

        IList<ISerScheduleTrigger> ScheduleTriggers { get; }

        Task<bool> CreateNewScheduleTrigger(ISerNewScheduleTrigger trigger);

        Task<IList<ISerDataSource>> GetLinkedDataSources();

        Task<bool> LinkDataSource(List<string> dataSources);

        Task<bool> UnLinkDataSource(List<string> dataSources);
    }

    /// <summary>
    /// PreTrigger, PostTrigger and Timeout are plain ints, and TimeTableId refers to a time table
    /// by ID.
    /// </summary>
    [JsonConverter(typeof(SerScheduleTriggerConverter))]
    public interface ISerScheduleTrigger : IModifiableResource
    {
        string Action { get; set; }

        string Id { get; }

        string Event { get; set; }

        string EventInactive { get; set; }

        RecordFramerate Framerate { get; set; }

        int PostTrigger { get; set; }

        int PreTrigger { get; set; }

        int Timeout { get; set; }

        string TimeTableId { get; set; }
    }

    public interface ISerSchedules
    {
        IList<ISerSchedule> Schedules { get; }

        IList<string> AvailableEvents { get; }

        bool HasAddSchedulePermission { get; }

        Task<bool> CreateNewSchedule(ISerNewSchedule schedule);
    }

    /// <summary>
    /// Audio has its own calls. GetAudioAsync takes an optional lastModifiedUtc, which defaults to
    /// null, and a headOnly flag, which defaults to false. SetAudioAsync has two overloads, one
    /// taking a string named audioFile and one taking ISerByteArray. NotificationIds holds IDs,
    /// while Notifications holds the objects.
    /// </summary>
    public interface ISerSituation : IModifiableResource, ISerResourceBase
    {
        bool AckNeeded { get; set; }

        int Severity { get; set; }

        List<int> SnoozeIntervals { get; set; }

        string SituationType { get; set; }

        string OppositeSituationType { get; set; }

        string SourceDeviceId { get; set; }

        int AudibleLoopDelay { get; set; }

        bool AudibleNotify { get; set; }

        int AudiblePlayCount { get; set; }

        int AutoAck { get; set; }
        bool Notify { get; set; }
        bool ExpandBanner { get; set; }
        bool PopupBanner { get; set; }
        ServiceType ServiceType { get; }
        List<DeviceType> SourceDeviceTypes { get; }

        string Name { get; set; }

        List<string> NotificationIds { get; set; }

        bool Log { get; set; }

        bool WindowsEventLogging { get; set; }

        List<ISerNotification> Notifications { get; }

        Task<ISerNotifications> GetSerNotificationsCollection();

        /// <summary>
        /// As with ISerPrivilege.GetResources, the optional pageCallback is invoked with each
        /// PageData.
        /// </summary>
        Task<IList<ISerDataSourceResource>> GetResources(Func<PageData<ISerDataSourceResource>, bool> pageCallback = null);

        Task<SerByteArray> GetAudioAsync(DateTime? lastModifiedUtc = default, bool headOnly = false);

        Task<bool> SetAudioAsync(string audioFile);

        Task<bool> SetAudioAsync(ISerByteArray audioBytes);

        Task<bool> DeleteAudioAsync();

        Task<bool> LinkResource(IList<string> resources);

        Task<bool> UnLinkResource(IList<string> resources);

        IList<ISerResource> EmbeddedResources { get; }
    }

    public interface ISerSituations
    {
        /// <summary>
        /// Gets a value indicating whether situation adding is available.
        /// </summary>
        bool HasAddSituationPermission { get; }

        /// <summary>
        /// Returns the created ISerSituation directly, unlike the collections that return
        /// SerenityResponse.
        /// </summary>
        Task<ISerSituation> AddSituation(SerNewSituation newSituation);
    }

    /// <summary>
    /// Every SMTP connection setting is settable, including Password as a plain string; Port and
    /// Timeout are ints.
    /// </summary>
    public interface ISerSmtpInfo : IModifiableResource
    {
        string FromAddress { get; set; }
        string Host { get; set; }
        string Password { get; set; }
        int Port { get; set; }
        bool IsSmtpsEnabled { get; set; }
        int Timeout { get; set; }
        string ToAddress { get; set; }
        string Username { get; set; }
    }
}
