namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string SituationTypeDescriptionAdminDbBackupFailed {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDbBackupFailed", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDbBackupRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDbBackupRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDbBackupStarted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDbBackupStarted", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDbBackupSuccess {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDbBackupSuccess", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDbRebuildRequested {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDbRebuildRequested", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDbRestoreFailed {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDbRestoreFailed", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDbRestoreStarted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDbRestoreStarted", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDbRestoreSuccess {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDbRestoreSuccess", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDeviceAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDeviceAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDeviceAssigned {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDeviceAssigned", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDeviceCommissioned {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDeviceCommissioned", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDeviceDecommissioned {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDeviceDecommissioned", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDeviceModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDeviceModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDeviceRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDeviceRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDeviceReplaced {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDeviceReplaced", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDeviceUnassigned {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDeviceUnassigned", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingImageModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingImageModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingImageRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingImageRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingImageRetrieved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingImageRetrieved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingMarkerAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingMarkerAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingMarkerModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingMarkerModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingMarkerRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingMarkerRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDrawingsModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDrawingsModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminExportPathModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminExportPathModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminGeolocationModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminGeolocationModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminLicenseAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminLicenseAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminLicenseExpired {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminLicenseExpired", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminLicenseExpiring {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminLicenseExpiring", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminLicenseFailure {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminLicenseFailure", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminLicenseModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminLicenseModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminLogAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminLogAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminLogDownloaded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminLogDownloaded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminLogRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminLogRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMemberAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMemberAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMemberModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMemberModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMemberRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMemberRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMonitorAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMonitorAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMonitorCellModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMonitorCellModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMonitorModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMonitorModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMonitorRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMonitorRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMonitorwallAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMonitorwallAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMonitorwallModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMonitorwallModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminMonitorwallRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminMonitorwallRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminNotificationAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminNotificationAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminNotificationAddedRole {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminNotificationAddedRole", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminNotificationRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminNotificationRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminNotificationRemovedRole {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminNotificationRemovedRole", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminPrivilegeAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminPrivilegeAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminPrivilegeModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminPrivilegeModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminPrivilegeRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminPrivilegeRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminPrivilegeResourceAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminPrivilegeResourceAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminPrivilegeResourceRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminPrivilegeResourceRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminPtzPresetAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminPtzPresetAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminPtzPresetModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminPtzPresetModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminPtzPresetRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminPtzPresetRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminRoleAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminRoleAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminRoleModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminRoleModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminRoleRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminRoleRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminRuleAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminRuleAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminRuleModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminRuleModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminRuleRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminRuleRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminScheduleAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminScheduleAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminScheduleModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminScheduleModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminScheduleRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminScheduleRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminScheduleResourceLinked {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminScheduleResourceLinked", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminScheduleResourceUnlinked {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminScheduleResourceUnlinked", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminSituationAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminSituationAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminSituationModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminSituationModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminSituationRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminSituationRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminSituationResourceLinked {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminSituationResourceLinked", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminSituationResourceUnlinked {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminSituationResourceUnlinked", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminTimetableAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminTimetableAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminTimetableModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminTimetableModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminTimetableRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminTimetableRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminUserAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminUserAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminUserModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminUserModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminUserNewPassword {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminUserNewPassword", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminUserRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminUserRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminUserRoleAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminUserRoleAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminUserRoleRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminUserRoleRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminVxsReconfigured {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminVxsReconfigured", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticAbandonedObject {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticAbandonedObject", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticAdaptiveMotion {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticAdaptiveMotion", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticAudioDetected {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticAudioDetected", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticChangeInTemperature {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticChangeInTemperature", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticConnectionLoss {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticConnectionLoss", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticDirectionalMotion {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticDirectionalMotion", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticFirearmDetected {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticFirearmDetected", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticImageHealthAlert {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticImageHealthAlert", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticImageHealthRestored {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticImageHealthRestored", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticInOutCapacityReached {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticInOutCapacityReached", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticLackofPersonalProtectiveEquipment {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticLackofPersonalProtectiveEquipment", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticLoitering {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticLoitering", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticMotion {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticMotion", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoAbandonedObject {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoAbandonedObject", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoAdaptiveMotion {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoAdaptiveMotion", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoConnectionLoss {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoConnectionLoss", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoDirectionalMotion {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoDirectionalMotion", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoLoitering {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoLoitering", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoMotion {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoMotion", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoObjectCount {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoObjectCount", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoObjectInZone {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoObjectInZone", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoObjectRemoval {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoObjectRemoval", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoSabotage {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoSabotage", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticNoStoppedVehicle {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticNoStoppedVehicle", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticObjectCount {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticObjectCount", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticObjectCountThresholdReached {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticObjectCountThresholdReached", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticObjectCountThresholdReachedInDuration {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticObjectCountThresholdReachedInDuration", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticObjectInZone {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticObjectInZone", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticObjectNotPresentInZone {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticObjectNotPresentInZone", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticObjectRemoval {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticObjectRemoval", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticObjectsInZone {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticObjectsInZone", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticOvercrowdDetection {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticOvercrowdDetection", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticPersonElevatedTemperature {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticPersonElevatedTemperature", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticSabotage {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticSabotage", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticStoppedVehicle {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticStoppedVehicle", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticSuddenChangeInTemperature {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticSuddenChangeInTemperature", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAnalyticWrongWayDetected {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAnalyticWrongWayDetected", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientLogoff {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientLogoff", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientLogon {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientLogon", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientSavedViewAccepted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientSavedViewAccepted", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientSavedViewReceived {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientSavedViewReceived", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientSavedViewSent {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientSavedViewSent", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientSnooze {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientSnooze", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientTabAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientTabAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientTabModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientTabModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientTabRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientTabRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientWorkspaceAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientWorkspaceAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientWorkspaceModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientWorkspaceModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionClientWorkspaceRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionClientWorkspaceRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionCrowdGrowthAnomaly {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionCrowdGrowthAnomaly", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionCrowdSizeAnomaly {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionCrowdSizeAnomaly", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionCrowdSizeThreshold {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionCrowdSizeThreshold", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionExternalEvent {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionExternalEvent", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareCpuLoad {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareCpuLoad", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareDataLoss {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareDataLoss", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareDiskFailure {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareDiskFailure", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareFanFailure {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareFanFailure", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareInputLoss {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareInputLoss", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareInputRestored {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareInputRestored", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareLinkSpeed {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareLinkSpeed", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareMemoryLoad {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareMemoryLoad", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwarePacketLoss {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwarePacketLoss", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwarePsFailure {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwarePsFailure", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareTemperature {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareTemperature", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareUpsLow {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareUpsLow", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareVolumeFull {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareVolumeFull", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareVolumeOffline {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareVolumeOffline", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionHardwareVolumeOnline {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionHardwareVolumeOnline", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionSystemAlarmActive {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemAlarmActive", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionSystemAlarmInactive {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemAlarmInactive", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionSystemBookmarkAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemBookmarkAdded", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionSystemBookmarkLockDisabled {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemBookmarkLockDisabled", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionSystemBookmarkLockEnabled {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemBookmarkLockEnabled", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionSystemBookmarkLockModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemBookmarkLockModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionSystemBookmarkModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemBookmarkModified", resourceCulture);
            }
        }
    }
}
