/*
 * Holds the situation type strings as compile-time constants in nested static classes, one per
 * category: Admin, Analytic, Client, Hardware and System. The fields are values to compare a
 * reported type string against, and because they are const they can also be used as switch case
 * labels. A const value is copied into each calling assembly at build time, so a changed value
 * reaches other assemblies only after they are rebuilt. There is no shared state and no call
 * order. Within each category the fields are kept in alphabetical order of name.
 */
namespace Dranetia.Phoenix.DataTypes.Serenity
{
    /// <summary>
    /// The situation types the server reports, by category. Each field name matches the display
    /// strings "SituationType_{Category}_{Field}"; the value is the server's type string: the
    /// category prefix ("hw" for hardware) and the field name in lower case with underscores,
    /// e.g. System.DeviceOnline = "system/device_online".
    /// </summary>
    public static class SerSituationTypes
    {
        /// <summary>
        /// Admin values all start with "admin/". Many resources have Added, Modified and Removed
        /// fields, but not all have all three: AccessPoint, AlarmInput and RelayOutput have only
        /// Modified, and Report has Added and Removed but no Modified. Check the list before
        /// relying on a member.
        /// </summary>
        public static class Admin
        {
            public const string AccessPointModified = "admin/access_point_modified";
            public const string AlarmInputModified = "admin/alarm_input_modified";
            public const string AnalyticBehaviorAdded = "admin/analytic_behavior_added";
            public const string AnalyticBehaviorModified = "admin/analytic_behavior_modified";
            public const string AnalyticBehaviorRemoved = "admin/analytic_behavior_removed";
            public const string AnalyticSessionAdded = "admin/analytic_session_added";
            public const string AnalyticSessionModified = "admin/analytic_session_modified";
            public const string AnalyticSessionRemoved = "admin/analytic_session_removed";
            /// <summary>
            /// Certificates have only Expired and Modified, while licenses have LicenseExpiring,
            /// LicenseExpired and also CriticalLicenseExpiring ("admin/critical_license_expiring").
            /// </summary>
            public const string CertificateExpired = "admin/certificate_expired";
            public const string CertificateModified = "admin/certificate_modified";
            public const string ClipsRemoved = "admin/clips_removed";
            public const string ConfigBookmarkModified = "admin/config_bookmark_modified";
            public const string ConfigSmtpModified = "admin/config_smtp_modified";
            /// <summary>
            /// An abbreviation written as one capitalised word in the field name stays one
            /// lower-case word: ConfigVxConnectionModified gives "config_vx_connection_modified",
            /// and ConfigSmtpModified gives "config_smtp_modified".
            /// </summary>
            public const string ConfigVxConnectionModified = "admin/config_vx_connection_modified";
            public const string CriticalLicenseExpiring = "admin/critical_license_expiring";
            public const string DataSourceModified = "admin/data_source_modified";
            public const string DataStorageModified = "admin/data_storage_modified";
            /// <summary>
            /// Backup and restore report progress with Started, Success and Failed. The outcome
            /// word is "success" ("admin/db_backup_success"), not a past tense, so match on these
            /// constants rather than on a guessed spelling. Only backups have a Removed value.
            /// </summary>
            public const string DbBackupFailed = "admin/db_backup_failed";
            public const string DbBackupRemoved = "admin/db_backup_removed";
            public const string DbBackupStarted = "admin/db_backup_started";
            public const string DbBackupSuccess = "admin/db_backup_success";
            public const string DbRebuildRequested = "admin/db_rebuild_requested";
            public const string DbRestoreFailed = "admin/db_restore_failed";
            public const string DbRestoreStarted = "admin/db_restore_started";
            public const string DbRestoreSuccess = "admin/db_restore_success";
            /// <summary>
            /// Assigned/Unassigned and Commissioned/Decommissioned are separate strings. A Contains
            /// test for "device_assigned" does not match "device_unassigned", but one for
            /// "commissioned" matches both "device_commissioned" and "device_decommissioned".
            /// </summary>
            public const string DeviceAdded = "admin/device_added";
            public const string DeviceAssigned = "admin/device_assigned";
            public const string DeviceCommissioned = "admin/device_commissioned";
            public const string DeviceDecommissioned = "admin/device_decommissioned";
            public const string DeviceModified = "admin/device_modified";
            public const string DeviceRemoved = "admin/device_removed";
            public const string DeviceReplaced = "admin/device_replaced";
            public const string DeviceUnassigned = "admin/device_unassigned";
            /// <summary>
            /// Drawing values nest a second resource, giving "admin/drawing_image_..." and
            /// "admin/drawing_marker_...". A prefix test on "admin/drawing_" matches these as well
            /// as the drawing's own values.
            /// </summary>
            public const string DrawingAdded = "admin/drawing_added";
            public const string DrawingImageModified = "admin/drawing_image_modified";
            public const string DrawingImageRemoved = "admin/drawing_image_removed";
            public const string DrawingImageRetrieved = "admin/drawing_image_retrieved";
            public const string DrawingMarkerAdded = "admin/drawing_marker_added";
            public const string DrawingMarkerModified = "admin/drawing_marker_modified";
            public const string DrawingMarkerRemoved = "admin/drawing_marker_removed";
            public const string DrawingModified = "admin/drawing_modified";
            public const string DrawingRemoved = "admin/drawing_removed";
            /// <summary>
            /// DrawingsModified differs from DrawingModified by one letter:
            /// "admin/drawings_modified" against "admin/drawing_modified". A prefix test on
            /// "admin/drawing_" does not match it.
            /// </summary>
            public const string DrawingsModified = "admin/drawings_modified";
            public const string ExportPathModified = "admin/export_path_modified";
            public const string GeolocationModified = "admin/geolocation_modified";
            public const string LicenseAdded = "admin/license_added";
            public const string LicenseExpired = "admin/license_expired";
            public const string LicenseExpiring = "admin/license_expiring";
            public const string LicenseFailure = "admin/license_failure";
            public const string LicenseModified = "admin/license_modified";
            public const string LogAdded = "admin/log_added";
            public const string LogDownloaded = "admin/log_downloaded";
            public const string LogRemoved = "admin/log_removed";
            public const string MemberAdded = "admin/member_added";
            public const string MemberModified = "admin/member_modified";
            public const string MemberRemoved = "admin/member_removed";
            public const string MonitorAdded = "admin/monitor_added";
            public const string MonitorCellModified = "admin/monitor_cell_modified";
            public const string MonitorModified = "admin/monitor_modified";
            public const string MonitorRemoved = "admin/monitor_removed";
            /// <summary>
            /// "Monitorwall" is one word in the field name, so the value is
            /// "admin/monitorwall_added", with no underscore inside that word. A prefix test on
            /// "admin/monitor" matches both these and the Monitor fields ("admin/monitor_added").
            /// </summary>
            public const string MonitorwallAdded = "admin/monitorwall_added";
            public const string MonitorwallModified = "admin/monitorwall_modified";
            public const string MonitorwallRemoved = "admin/monitorwall_removed";
            public const string NotificationAdded = "admin/notification_added";
            public const string NotificationModified = "admin/notification_modified";
            public const string NotificationRemoved = "admin/notification_removed";
            public const string PrivilegeAdded = "admin/privilege_added";
            public const string PrivilegeModified = "admin/privilege_modified";
            public const string PrivilegeRemoved = "admin/privilege_removed";
            public const string PrivilegeResourceAdded = "admin/privilege_resource_added";
            public const string PrivilegeResourceRemoved = "admin/privilege_resource_removed";
            public const string PtzPresetAdded = "admin/ptz_preset_added";
            public const string PtzPresetModified = "admin/ptz_preset_modified";
            public const string PtzPresetRemoved = "admin/ptz_preset_removed";
            public const string RelayOutputModified = "admin/relay_output_modified";
            public const string ReportAdded = "admin/report_added";
            public const string ReportRemoved = "admin/report_removed";
            public const string ReportTemplateAdded = "admin/report_template_added";
            public const string ReportTemplateModified = "admin/report_template_modified";
            public const string ReportTemplateRemoved = "admin/report_template_removed";
            public const string RoleAdded = "admin/role_added";
            public const string RoleModified = "admin/role_modified";
            public const string RoleRemoved = "admin/role_removed";
            public const string RuleAdded = "admin/rule_added";
            public const string RuleModified = "admin/rule_modified";
            public const string RuleRemoved = "admin/rule_removed";
            public const string ScheduleAdded = "admin/schedule_added";
            public const string ScheduleModified = "admin/schedule_modified";
            public const string ScheduleRemoved = "admin/schedule_removed";
            /// <summary>
            /// Schedules and situations link resources with Linked/Unlinked rather than
            /// Added/Removed, for example "admin/schedule_resource_linked".
            /// </summary>
            public const string ScheduleResourceLinked = "admin/schedule_resource_linked";
            public const string ScheduleResourceUnlinked = "admin/schedule_resource_unlinked";
            public const string SituationAdded = "admin/situation_added";
            public const string SituationModified = "admin/situation_modified";
            public const string SituationRemoved = "admin/situation_removed";
            public const string SituationResourceLinked = "admin/situation_resource_linked";
            public const string SituationResourceUnlinked = "admin/situation_resource_unlinked";
            public const string TimetableAdded = "admin/timetable_added";
            public const string TimetableModified = "admin/timetable_modified";
            public const string TimetableRemoved = "admin/timetable_removed";
            public const string UserAdded = "admin/user_added";
            public const string UserModified = "admin/user_modified";
            public const string UserNewPassword = "admin/user_new_password";
            public const string UserRemoved = "admin/user_removed";
            /// <summary>
            /// User roles have only Added and Removed. Their values start with "admin/user_", like
            /// the user's own fields, so a prefix test on that string matches both.
            /// </summary>
            public const string UserRoleAdded = "admin/user_role_added";
            public const string UserRoleRemoved = "admin/user_role_removed";
            /// <summary>
            /// VxConnection has Requested, Approved, Enabled, Disabled, Expired and Removed, but no
            /// Added.
            /// </summary>
            public const string VxConnectionApproved = "admin/vx_connection_approved";
            public const string VxConnectionDisabled = "admin/vx_connection_disabled";
            public const string VxConnectionEnabled = "admin/vx_connection_enabled";
            public const string VxConnectionExpired = "admin/vx_connection_expired";
            public const string VxConnectionRemoved = "admin/vx_connection_removed";
            public const string VxConnectionRequested = "admin/vx_connection_requested";
            /// <summary>
            /// VxsReconfigured gives "admin/vxs_reconfigured". A prefix test on "admin/vx_" misses
            /// it, while one on "admin/vx" matches it along with every VxConnection value.
            /// </summary>
            public const string VxsReconfigured = "admin/vxs_reconfigured";
        }

        /// <summary>
        /// Analytic values all start with "analytic/". Thirteen detections have a counterpart whose
        /// field adds a No prefix, such as Motion and NoMotion ("analytic/motion" and
        /// "analytic/no_motion"). These are separate constants, so code that handles one does not
        /// see the other. ImageHealthAlert pairs with ImageHealthRestored instead, and some values,
        /// such as Tripwire, have no counterpart.
        /// </summary>
        public static class Analytic
        {
            public const string AbandonedObject = "analytic/abandoned_object";
            public const string AdaptiveMotion = "analytic/adaptive_motion";
            public const string AudioDetected = "analytic/audio_detected";
            /// <summary>
            /// ChangeInTemperature and SuddenChangeInTemperature share an ending but not a start.
            /// "analytic/change_in_temperature" is not a prefix of
            /// "analytic/sudden_change_in_temperature", but an EndsWith or Contains test would
            /// match both.
            /// </summary>
            public const string ChangeInTemperature = "analytic/change_in_temperature";
            public const string ConnectionLoss = "analytic/connection_loss";
            public const string CrowdGrowthAnomaly = "analytic/crowd_growth_anomaly";
            public const string CrowdSizeAnomaly = "analytic/crowd_size_anomaly";
            public const string CrowdSizeThreshold = "analytic/crowd_size_threshold";
            public const string DirectionalMotion = "analytic/directional_motion";
            public const string FirearmDetected = "analytic/firearm_detected";
            public const string ImageHealthAlert = "analytic/image_health_alert";
            public const string ImageHealthRestored = "analytic/image_health_restored";
            public const string ImageTooDark = "analytic/image_too_dark";
            public const string InOutCapacityReached = "analytic/in_out_capacity_reached";
            public const string Intrusion = "analytic/intrusion";
            /// <summary>
            /// The value follows the field name as written, with "Lackof" as one word:
            /// "analytic/lackof_personal_protective_equipment".
            /// </summary>
            public const string LackofPersonalProtectiveEquipment = "analytic/lackof_personal_protective_equipment";
            /// <summary>
            /// Loitering and ObjectLoitering are distinct ("analytic/loitering" and
            /// "analytic/object_loitering"), and NoLoitering pairs only with the first.
            /// </summary>
            public const string Loitering = "analytic/loitering";
            public const string Motion = "analytic/motion";
            public const string NoAbandonedObject = "analytic/no_abandoned_object";
            public const string NoAdaptiveMotion = "analytic/no_adaptive_motion";
            public const string NoConnectionLoss = "analytic/no_connection_loss";
            public const string NoDirectionalMotion = "analytic/no_directional_motion";
            public const string NoImageTooDark = "analytic/no_image_too_dark";
            public const string NoIntrusion = "analytic/no_intrusion";
            public const string NoLoitering = "analytic/no_loitering";
            public const string NoMotion = "analytic/no_motion";
            public const string NoObjectCount = "analytic/no_object_count";
            public const string NoObjectInZone = "analytic/no_object_in_zone";
            public const string NoObjectRemoval = "analytic/no_object_removal";
            public const string NoSabotage = "analytic/no_sabotage";
            public const string NoStoppedVehicle = "analytic/no_stopped_vehicle";
            /// <summary>
            /// "analytic/object_count" is a prefix of both threshold values, and
            /// "analytic/object_count_threshold_reached" is a prefix of the InDuration one.
            /// StartsWith(ObjectCount) would therefore match all three, so compare these whole.
            /// </summary>
            public const string ObjectCount = "analytic/object_count";
            public const string ObjectCountThresholdReached = "analytic/object_count_threshold_reached";
            public const string ObjectCountThresholdReachedInDuration = "analytic/object_count_threshold_reached_in_duration";
            /// <summary>
            /// ObjectEntersZone and ObjectsEnterZone differ in where the plural falls:
            /// "analytic/object_enters_zone" against "analytic/objects_enter_zone". ObjectInZone
            /// and ObjectsInZone differ in the same way.
            /// </summary>
            public const string ObjectEntersZone = "analytic/object_enters_zone";
            public const string ObjectInZone = "analytic/object_in_zone";
            public const string ObjectLoitering = "analytic/object_loitering";
            /// <summary>
            /// ObjectNotPresentInZone is its own value, "analytic/object_not_present_in_zone", and
            /// is separate from NoObjectInZone ("analytic/no_object_in_zone").
            /// </summary>
            public const string ObjectNotPresentInZone = "analytic/object_not_present_in_zone";
            public const string ObjectRemoval = "analytic/object_removal";
            public const string ObjectStopsInZone = "analytic/object_stops_in_zone";
            public const string ObjectsEnterZone = "analytic/objects_enter_zone";
            public const string ObjectsInZone = "analytic/objects_in_zone";
            public const string ObjectsLeaveZone = "analytic/objects_leave_zone";
            public const string OvercrowdDetection = "analytic/overcrowd_detection";
            /// <summary>
            /// Person temperature has three values (elevated, low and normal), each a separate
            /// string with no No form.
            /// </summary>
            public const string PersonElevatedTemperature = "analytic/person_elevated_temperature";
            public const string PersonLowTemperature = "analytic/person_low_temperature";
            public const string PersonNormalTemperature = "analytic/person_normal_temperature";
            public const string Sabotage = "analytic/sabotage";
            public const string StoppedVehicle = "analytic/stopped_vehicle";
            public const string SuddenChangeInTemperature = "analytic/sudden_change_in_temperature";
            public const string Tripwire = "analytic/tripwire";
            public const string WrongWayDetected = "analytic/wrong_way_detected";
        }

        /// <summary>
        /// Client values start with "client/". Tab and Workspace each have Added, Modified and
        /// Removed, and saved views have Sent, Received and Accepted. System.ClientPush and
        /// System.ClientPushAck sit under "system/", so a test on the "client/" prefix does not
        /// catch them.
        /// </summary>
        public static class Client
        {
            public const string Logoff = "client/logoff";
            public const string Logon = "client/logon";
            public const string SavedViewAccepted = "client/saved_view_accepted";
            public const string SavedViewReceived = "client/saved_view_received";
            public const string SavedViewSent = "client/saved_view_sent";
            public const string Snooze = "client/snooze";
            public const string TabAdded = "client/tab_added";
            public const string TabModified = "client/tab_modified";
            public const string TabRemoved = "client/tab_removed";
            public const string WorkspaceAdded = "client/workspace_added";
            public const string WorkspaceModified = "client/workspace_modified";
            public const string WorkspaceRemoved = "client/workspace_removed";
        }

        /// <summary>
        /// Prefix tests must use "hw/", not the class name; for example, Hardware.CpuLoad is
        /// "hw/cpu_load". Input pairs Loss with Restored, volumes have Full, Offline and Online,
        /// and every SD card field starts with "hw/sd_card_".
        /// </summary>
        public static class Hardware
        {
            public const string CpuLoad = "hw/cpu_load";
            public const string DataLoss = "hw/data_loss";
            public const string DiskFailure = "hw/disk_failure";
            public const string FanFailure = "hw/fan_failure";
            public const string InputLoss = "hw/input_loss";
            public const string InputRestored = "hw/input_restored";
            public const string LinkSpeed = "hw/link_speed";
            public const string MemoryLoad = "hw/memory_load";
            public const string PacketLoss = "hw/packet_loss";
            /// <summary>
            /// PsFailure keeps the abbreviation as one word: "hw/ps_failure". It sits beside
            /// "hw/fan_failure" and "hw/disk_failure", and an EndsWith("_failure") test matches all
            /// three.
            /// </summary>
            public const string PsFailure = "hw/ps_failure";
            public const string SdCardFault = "hw/sd_card_fault";
            public const string SdCardNotDetected = "hw/sd_card_not_detected";
            public const string SdCardRecordingStarted = "hw/sd_card_recording_started";
            public const string SdCardRecordingStopped = "hw/sd_card_recording_stopped";
            /// <summary>
            /// "hw/temperature" is separate from the Analytic temperature values, which all sit
            /// under "analytic/".
            /// </summary>
            public const string Temperature = "hw/temperature";
            public const string UpsLow = "hw/ups_low";
            public const string VolumeFull = "hw/volume_full";
            public const string VolumeOffline = "hw/volume_offline";
            public const string VolumeOnline = "hw/volume_online";
        }

        /// <summary>
        /// Because this nested class is named System, the simple name System inside
        /// SerSituationTypes binds to it rather than to the System namespace. Code placed here that
        /// needs the namespace must write global::System. From outside, qualify it as
        /// SerSituationTypes.System, for example SerSituationTypes.System.DeviceOnline. Its values
        /// all start with "system/".
        /// </summary>
        public static class System
        {
            public const string AccessDenied = "system/access_denied";
            /// <summary>
            /// Access doors have eight states (Closed, Faulted, Forced, Locked, Opened, Propped,
            /// Unknown and Unlocked), all under "system/access_door_". AccessDenied and
            /// AccessGranted sit beside them as "system/access_denied" and "system/access_granted".
            /// </summary>
            public const string AccessDoorClosed = "system/access_door_closed";
            public const string AccessDoorFaulted = "system/access_door_faulted";
            public const string AccessDoorForced = "system/access_door_forced";
            public const string AccessDoorLocked = "system/access_door_locked";
            public const string AccessDoorOpened = "system/access_door_opened";
            public const string AccessDoorPropped = "system/access_door_propped";
            public const string AccessDoorUnknown = "system/access_door_unknown";
            public const string AccessDoorUnlocked = "system/access_door_unlocked";
            public const string AccessGranted = "system/access_granted";
            /// <summary>
            /// Alarms have Active, Inactive, Faulted and Unknown, while relays have only Active and
            /// Inactive ("system/relay_active" and "system/relay_inactive").
            /// </summary>
            public const string AlarmActive = "system/alarm_active";
            public const string AlarmFaulted = "system/alarm_faulted";
            public const string AlarmInactive = "system/alarm_inactive";
            public const string AlarmUnknown = "system/alarm_unknown";
            /// <summary>
            /// Bookmark lock values start with "system/bookmark_lock_", which extends
            /// "system/bookmark_", so a prefix test on "system/bookmark_" matches lock changes too.
            /// </summary>
            public const string BookmarkAdded = "system/bookmark_added";
            public const string BookmarkLockDisabled = "system/bookmark_lock_disabled";
            public const string BookmarkLockEnabled = "system/bookmark_lock_enabled";
            public const string BookmarkLockModified = "system/bookmark_lock_modified";
            public const string BookmarkModified = "system/bookmark_modified";
            public const string BookmarkRemoved = "system/bookmark_removed";
            /// <summary>
            /// "system/client_push" is a prefix of "system/client_push_ack", so a StartsWith test
            /// for ClientPush also matches the acknowledgement. Compare whole strings to tell them
            /// apart.
            /// </summary>
            public const string ClientPush = "system/client_push";
            public const string ClientPushAck = "system/client_push_ack";
            public const string ClipAdded = "system/clip_added";
            public const string ClipFailed = "system/clip_failed";
            public const string DataSourceOffline = "system/data_source_offline";
            public const string DataSourceOnline = "system/data_source_online";
            /// <summary>
            /// Device, data source, member, VxRecorder and VxServer each report Online and Offline
            /// as separate values, for example "system/device_online" and "system/device_offline".
            /// </summary>
            public const string DeviceOffline = "system/device_offline";
            public const string DeviceOnline = "system/device_online";
            public const string DeviceStatusInitialized = "system/device_status_initialized";
            public const string DeviceStatusUnauthenticated = "system/device_status_unauthenticated";
            public const string DiagnosticServiceStopped = "system/diagnostic_service_stopped";
            /// <summary>
            /// Discovery has two started/completed pairs: "system/discovery_started" and
            /// "system/discovery_completed", and the same two with "initialization_" inserted after
            /// "discovery_".
            /// </summary>
            public const string DiscoveryCompleted = "system/discovery_completed";
            public const string DiscoveryInitializationCompleted = "system/discovery_initialization_completed";
            public const string DiscoveryInitializationStarted = "system/discovery_initialization_started";
            public const string DiscoveryStarted = "system/discovery_started";
            /// <summary>
            /// Export has eight values under "system/export_": Started, Success, Failure, Modified,
            /// Downloaded, Trashed, Restored and Deleted. Here the failure word is "failure",
            /// whereas admin backups use "failed".
            /// </summary>
            public const string ExportDeleted = "system/export_deleted";
            public const string ExportDownloaded = "system/export_downloaded";
            public const string ExportFailure = "system/export_failure";
            public const string ExportModified = "system/export_modified";
            public const string ExportRestored = "system/export_restored";
            public const string ExportStarted = "system/export_started";
            public const string ExportSuccess = "system/export_success";
            public const string ExportTrashed = "system/export_trashed";
            public const string FailoverCompleted = "system/failover_completed";
            public const string FailoverStarted = "system/failover_started";
            public const string Fault = "system/fault";
            public const string GapFillerFailure = "system/gap_filler_failure";
            public const string GapFillerSuccess = "system/gap_filler_success";
            public const string LdapFault = "system/ldap_fault";
            public const string MemberOffline = "system/member_offline";
            public const string MemberOnline = "system/member_online";
            public const string MonitorwallSelectionsModified = "system/monitorwallselections_modified";
            public const string PtzLock = "system/ptz_lock";
            public const string PtzPatternTriggered = "system/ptz_pattern_triggered";
            public const string PtzPresetTriggered = "system/ptz_preset_triggered";
            public const string PtzUnlock = "system/ptz_unlock";
            public const string RecordingAdded = "system/recording_added";
            /// <summary>
            /// RecordingFailureBandwidth puts the cause after the outcome
            /// ("system/recording_failure_bandwidth"), so a test on "system/recording_failure"
            /// matches it.
            /// </summary>
            public const string RecordingFailureBandwidth = "system/recording_failure_bandwidth";
            public const string RecordingRemoved = "system/recording_removed";
            public const string RelayActive = "system/relay_active";
            public const string RelayInactive = "system/relay_inactive";
            public const string RepeatedAuthenticationFailure = "system/repeated_authentication_failure";
            public const string RetentionLow = "system/retention_low";
            public const string ScheduleModified = "system/schedule_modified";
            public const string ScriptFailure = "system/script_failure";
            public const string ScriptStarted = "system/script_started";
            public const string ScriptSuccess = "system/script_success";
            /// <summary>
            /// Stream values form two groups: stream Loss and Restored, and viewing values under
            /// "system/stream_view_" (Started, Stopped, Denied and Timeout). A prefix test on
            /// "system/stream_" matches both groups.
            /// </summary>
            public const string StreamLoss = "system/stream_loss";
            public const string StreamRestored = "system/stream_restored";
            public const string StreamViewDenied = "system/stream_view_denied";
            public const string StreamViewStarted = "system/stream_view_started";
            public const string StreamViewStopped = "system/stream_view_stopped";
            public const string StreamViewTimeout = "system/stream_view_timeout";
            /// <summary>
            /// Tags have Added, Modified and Removed for the tag itself, plus Linked and Unlinked,
            /// the same wording the admin schedule and situation resource fields use.
            /// </summary>
            public const string TagAdded = "system/tag_added";
            public const string TagLinked = "system/tag_linked";
            public const string TagModified = "system/tag_modified";
            public const string TagRemoved = "system/tag_removed";
            public const string TagUnlinked = "system/tag_unlinked";
            /// <summary>
            /// "system/vx_recorder_" and "system/vx_server_" both start with "system/vx_", so a
            /// test on that prefix matches all four online/offline values.
            /// </summary>
            public const string VxRecorderOffline = "system/vx_recorder_offline";
            public const string VxRecorderOnline = "system/vx_recorder_online";
            public const string VxServerOffline = "system/vx_server_offline";
            public const string VxServerOnline = "system/vx_server_online";
        }
    }
}
