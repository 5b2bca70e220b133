namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {

        public static string SituationType_Admin_VxConnectionDisabled {
            get {
                return ResourceManager.GetString("SituationType_Admin_VxConnectionDisabled", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_VxConnectionEnabled {
            get {
                return ResourceManager.GetString("SituationType_Admin_VxConnectionEnabled", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_VxConnectionExpired {
            get {
                return ResourceManager.GetString("SituationType_Admin_VxConnectionExpired", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_VxConnectionRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_VxConnectionRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_VxConnectionRequested {
            get {
                return ResourceManager.GetString("SituationType_Admin_VxConnectionRequested", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_VxsReconfigured {
            get {
                return ResourceManager.GetString("SituationType_Admin_VxsReconfigured", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_AbandonedObject {
            get {
                return ResourceManager.GetString("SituationType_Analytic_AbandonedObject", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_AdaptiveMotion {
            get {
                return ResourceManager.GetString("SituationType_Analytic_AdaptiveMotion", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_AudioDetected {
            get {
                return ResourceManager.GetString("SituationType_Analytic_AudioDetected", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ChangeInTemperature {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ChangeInTemperature", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ConnectionLoss {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ConnectionLoss", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_CrowdGrowthAnomaly {
            get {
                return ResourceManager.GetString("SituationType_Analytic_CrowdGrowthAnomaly", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_CrowdSizeAnomaly {
            get {
                return ResourceManager.GetString("SituationType_Analytic_CrowdSizeAnomaly", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_CrowdSizeThreshold {
            get {
                return ResourceManager.GetString("SituationType_Analytic_CrowdSizeThreshold", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_DirectionalMotion {
            get {
                return ResourceManager.GetString("SituationType_Analytic_DirectionalMotion", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_FirearmDetected {
            get {
                return ResourceManager.GetString("SituationType_Analytic_FirearmDetected", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ImageHealthAlert {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ImageHealthAlert", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ImageHealthRestored {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ImageHealthRestored", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ImageTooDark {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ImageTooDark", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_InOutCapacityReached {
            get {
                return ResourceManager.GetString("SituationType_Analytic_InOutCapacityReached", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_Intrusion {
            get {
                return ResourceManager.GetString("SituationType_Analytic_Intrusion", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_LackofPersonalProtectiveEquipment {
            get {
                return ResourceManager.GetString("SituationType_Analytic_LackofPersonalProtectiveEquipment", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_Loitering {
            get {
                return ResourceManager.GetString("SituationType_Analytic_Loitering", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_Motion {
            get {
                return ResourceManager.GetString("SituationType_Analytic_Motion", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoAbandonedObject {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoAbandonedObject", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoAdaptiveMotion {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoAdaptiveMotion", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoConnectionLoss {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoConnectionLoss", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoDirectionalMotion {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoDirectionalMotion", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoImageTooDark {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoImageTooDark", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoIntrusion {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoIntrusion", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoLoitering {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoLoitering", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoMotion {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoMotion", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoObjectCount {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoObjectCount", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoObjectInZone {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoObjectInZone", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoObjectRemoval {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoObjectRemoval", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoSabotage {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoSabotage", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_NoStoppedVehicle {
            get {
                return ResourceManager.GetString("SituationType_Analytic_NoStoppedVehicle", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectCount {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectCount", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectCountThresholdReached {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectCountThresholdReached", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectCountThresholdReachedInDuration {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectCountThresholdReachedInDuration", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectEntersZone {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectEntersZone", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectInZone {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectInZone", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectLoitering {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectLoitering", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectNotPresentInZone {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectNotPresentInZone", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectRemoval {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectRemoval", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectsEnterZone {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectsEnterZone", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectsInZone {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectsInZone", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectsLeaveZone {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectsLeaveZone", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_ObjectStopsInZone {
            get {
                return ResourceManager.GetString("SituationType_Analytic_ObjectStopsInZone", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_OvercrowdDetection {
            get {
                return ResourceManager.GetString("SituationType_Analytic_OvercrowdDetection", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_PersonElevatedTemperature {
            get {
                return ResourceManager.GetString("SituationType_Analytic_PersonElevatedTemperature", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_PersonLowTemperature {
            get {
                return ResourceManager.GetString("SituationType_Analytic_PersonLowTemperature", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_PersonNormalTemperature {
            get {
                return ResourceManager.GetString("SituationType_Analytic_PersonNormalTemperature", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_Sabotage {
            get {
                return ResourceManager.GetString("SituationType_Analytic_Sabotage", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_StoppedVehicle {
            get {
                return ResourceManager.GetString("SituationType_Analytic_StoppedVehicle", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_SuddenChangeInTemperature {
            get {
                return ResourceManager.GetString("SituationType_Analytic_SuddenChangeInTemperature", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_Tripwire {
            get {
                return ResourceManager.GetString("SituationType_Analytic_Tripwire", resourceCulture);
            }
        }
        
        public static string SituationType_Analytic_WrongWayDetected {
            get {
                return ResourceManager.GetString("SituationType_Analytic_WrongWayDetected", resourceCulture);
            }
        }
        
        public static string SituationType_Client_Logoff {
            get {
                return ResourceManager.GetString("SituationType_Client_Logoff", resourceCulture);
            }
        }
        
        public static string SituationType_Client_Logon {
            get {
                return ResourceManager.GetString("SituationType_Client_Logon", resourceCulture);
            }
        }
        
        public static string SituationType_Client_SavedViewAccepted {
            get {
                return ResourceManager.GetString("SituationType_Client_SavedViewAccepted", resourceCulture);
            }
        }
        
        public static string SituationType_Client_SavedViewReceived {
            get {
                return ResourceManager.GetString("SituationType_Client_SavedViewReceived", resourceCulture);
            }
        }
        
        public static string SituationType_Client_SavedViewSent {
            get {
                return ResourceManager.GetString("SituationType_Client_SavedViewSent", resourceCulture);
            }
        }
        
        public static string SituationType_Client_Snooze {
            get {
                return ResourceManager.GetString("SituationType_Client_Snooze", resourceCulture);
            }
        }
        
        public static string SituationType_Client_TabAdded {
            get {
                return ResourceManager.GetString("SituationType_Client_TabAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Client_TabModified {
            get {
                return ResourceManager.GetString("SituationType_Client_TabModified", resourceCulture);
            }
        }
        
        public static string SituationType_Client_TabRemoved {
            get {
                return ResourceManager.GetString("SituationType_Client_TabRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Client_WorkspaceAdded {
            get {
                return ResourceManager.GetString("SituationType_Client_WorkspaceAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Client_WorkspaceModified {
            get {
                return ResourceManager.GetString("SituationType_Client_WorkspaceModified", resourceCulture);
            }
        }
        
        public static string SituationType_Client_WorkspaceRemoved {
            get {
                return ResourceManager.GetString("SituationType_Client_WorkspaceRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_CpuLoad {
            get {
                return ResourceManager.GetString("SituationType_Hardware_CpuLoad", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_DataLoss {
            get {
                return ResourceManager.GetString("SituationType_Hardware_DataLoss", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_DiskFailure {
            get {
                return ResourceManager.GetString("SituationType_Hardware_DiskFailure", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_FanFailure {
            get {
                return ResourceManager.GetString("SituationType_Hardware_FanFailure", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_InputLoss {
            get {
                return ResourceManager.GetString("SituationType_Hardware_InputLoss", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_InputRestored {
            get {
                return ResourceManager.GetString("SituationType_Hardware_InputRestored", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_LinkSpeed {
            get {
                return ResourceManager.GetString("SituationType_Hardware_LinkSpeed", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_MemoryLoad {
            get {
                return ResourceManager.GetString("SituationType_Hardware_MemoryLoad", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_PacketLoss {
            get {
                return ResourceManager.GetString("SituationType_Hardware_PacketLoss", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_PsFailure {
            get {
                return ResourceManager.GetString("SituationType_Hardware_PsFailure", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_SdCardFault {
            get {
                return ResourceManager.GetString("SituationType_Hardware_SdCardFault", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_SdCardNotDetected {
            get {
                return ResourceManager.GetString("SituationType_Hardware_SdCardNotDetected", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_SdCardRecordingStarted {
            get {
                return ResourceManager.GetString("SituationType_Hardware_SdCardRecordingStarted", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_SdCardRecordingStopped {
            get {
                return ResourceManager.GetString("SituationType_Hardware_SdCardRecordingStopped", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_Temperature {
            get {
                return ResourceManager.GetString("SituationType_Hardware_Temperature", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_UpsLow {
            get {
                return ResourceManager.GetString("SituationType_Hardware_UpsLow", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_VolumeFull {
            get {
                return ResourceManager.GetString("SituationType_Hardware_VolumeFull", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_VolumeOffline {
            get {
                return ResourceManager.GetString("SituationType_Hardware_VolumeOffline", resourceCulture);
            }
        }
        
        public static string SituationType_Hardware_VolumeOnline {
            get {
                return ResourceManager.GetString("SituationType_Hardware_VolumeOnline", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDenied {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDenied", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDoorClosed {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDoorClosed", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDoorFaulted {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDoorFaulted", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDoorForced {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDoorForced", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDoorLocked {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDoorLocked", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDoorOpened {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDoorOpened", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDoorPropped {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDoorPropped", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDoorUnknown {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDoorUnknown", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessDoorUnlocked {
            get {
                return ResourceManager.GetString("SituationType_System_AccessDoorUnlocked", resourceCulture);
            }
        }
        
        public static string SituationType_System_AccessGranted {
            get {
                return ResourceManager.GetString("SituationType_System_AccessGranted", resourceCulture);
            }
        }
        
        public static string SituationType_System_AlarmActive {
            get {
                return ResourceManager.GetString("SituationType_System_AlarmActive", resourceCulture);
            }
        }
        
        public static string SituationType_System_AlarmFaulted {
            get {
                return ResourceManager.GetString("SituationType_System_AlarmFaulted", resourceCulture);
            }
        }
        
        public static string SituationType_System_AlarmInactive {
            get {
                return ResourceManager.GetString("SituationType_System_AlarmInactive", resourceCulture);
            }
        }
        
        public static string SituationType_System_AlarmUnknown {
            get {
                return ResourceManager.GetString("SituationType_System_AlarmUnknown", resourceCulture);
            }
        }
        
        public static string SituationType_System_BookmarkAdded {
            get {
                return ResourceManager.GetString("SituationType_System_BookmarkAdded", resourceCulture);
            }
        }
        
        public static string SituationType_System_BookmarkLockDisabled {
            get {
                return ResourceManager.GetString("SituationType_System_BookmarkLockDisabled", resourceCulture);
            }
        }
        
        public static string SituationType_System_BookmarkLockEnabled {
            get {
                return ResourceManager.GetString("SituationType_System_BookmarkLockEnabled", resourceCulture);
            }
        }
        
        public static string SituationType_System_BookmarkLockModified {
            get {
                return ResourceManager.GetString("SituationType_System_BookmarkLockModified", resourceCulture);
            }
        }
        
        public static string SituationType_System_BookmarkModified {
            get {
                return ResourceManager.GetString("SituationType_System_BookmarkModified", resourceCulture);
            }
        }
        
        public static string SituationType_System_BookmarkRemoved {
            get {
                return ResourceManager.GetString("SituationType_System_BookmarkRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_System_ClientPush {
            get {
                return ResourceManager.GetString("SituationType_System_ClientPush", resourceCulture);
            }
        }
        
        public static string SituationType_System_ClientPushAck {
            get {
                return ResourceManager.GetString("SituationType_System_ClientPushAck", resourceCulture);
            }
        }
        
        public static string SituationType_System_ClipAdded {
            get {
                return ResourceManager.GetString("SituationType_System_ClipAdded", resourceCulture);
            }
        }
        
        public static string SituationType_System_ClipFailed {
            get {
                return ResourceManager.GetString("SituationType_System_ClipFailed", resourceCulture);
            }
        }
        
        public static string SituationType_System_DataSourceOffline {
            get {
                return ResourceManager.GetString("SituationType_System_DataSourceOffline", resourceCulture);
            }
        }
        
        public static string SituationType_System_DataSourceOnline {
            get {
                return ResourceManager.GetString("SituationType_System_DataSourceOnline", resourceCulture);
            }
        }
        
        public static string SituationType_System_DeviceOffline {
            get {
                return ResourceManager.GetString("SituationType_System_DeviceOffline", resourceCulture);
            }
        }
        
        public static string SituationType_System_DeviceOnline {
            get {
                return ResourceManager.GetString("SituationType_System_DeviceOnline", resourceCulture);
            }
        }
        
        public static string SituationType_System_DeviceStatusInitialized {
            get {
                return ResourceManager.GetString("SituationType_System_DeviceStatusInitialized", resourceCulture);
            }
        }
        
        public static string SituationType_System_DeviceStatusUnauthenticated {
            get {
                return ResourceManager.GetString("SituationType_System_DeviceStatusUnauthenticated", resourceCulture);
            }
        }
        
        public static string SituationType_System_DiagnosticServiceStopped {
            get {
                return ResourceManager.GetString("SituationType_System_DiagnosticServiceStopped", resourceCulture);
            }
        }
        
        public static string SituationType_System_DiscoveryCompleted {
            get {
                return ResourceManager.GetString("SituationType_System_DiscoveryCompleted", resourceCulture);
            }
        }
        
        public static string SituationType_System_DiscoveryInitializationCompleted {
            get {
                return ResourceManager.GetString("SituationType_System_DiscoveryInitializationCompleted", resourceCulture);
            }
        }
        
        public static string SituationType_System_DiscoveryInitializationStarted {
            get {
                return ResourceManager.GetString("SituationType_System_DiscoveryInitializationStarted", resourceCulture);
            }
        }
        
        public static string SituationType_System_DiscoveryStarted {
            get {
                return ResourceManager.GetString("SituationType_System_DiscoveryStarted", resourceCulture);
            }
        }
        
        public static string SituationType_System_ExportDeleted {
            get {
                return ResourceManager.GetString("SituationType_System_ExportDeleted", resourceCulture);
            }
        }
        
        public static string SituationType_System_ExportDownloaded {
            get {
                return ResourceManager.GetString("SituationType_System_ExportDownloaded", resourceCulture);
            }
        }
        
        public static string SituationType_System_ExportFailure {
            get {
                return ResourceManager.GetString("SituationType_System_ExportFailure", resourceCulture);
            }
        }
        
        public static string SituationType_System_ExportModified {
            get {
                return ResourceManager.GetString("SituationType_System_ExportModified", resourceCulture);
            }
        }
        
        public static string SituationType_System_ExportRestored {
            get {
                return ResourceManager.GetString("SituationType_System_ExportRestored", resourceCulture);
            }
        }
        
        public static string SituationType_System_ExportStarted {
            get {
                return ResourceManager.GetString("SituationType_System_ExportStarted", resourceCulture);
            }
        }
        
        public static string SituationType_System_ExportSuccess {
            get {
                return ResourceManager.GetString("SituationType_System_ExportSuccess", resourceCulture);
            }
        }
        
        public static string SituationType_System_ExportTrashed {
            get {
                return ResourceManager.GetString("SituationType_System_ExportTrashed", resourceCulture);
            }
        }
        
        public static string SituationType_System_FailoverCompleted {
            get {
                return ResourceManager.GetString("SituationType_System_FailoverCompleted", resourceCulture);
            }
        }
        
        public static string SituationType_System_FailoverStarted {
            get {
                return ResourceManager.GetString("SituationType_System_FailoverStarted", resourceCulture);
            }
        }
        
        public static string SituationType_System_Fault {
            get {
                return ResourceManager.GetString("SituationType_System_Fault", resourceCulture);
            }
        }
        
        public static string SituationType_System_GapFillerFailure {
            get {
                return ResourceManager.GetString("SituationType_System_GapFillerFailure", resourceCulture);
            }
        }
        
        public static string SituationType_System_GapFillerSuccess {
            get {
                return ResourceManager.GetString("SituationType_System_GapFillerSuccess", resourceCulture);
            }
        }
        
        public static string SituationType_System_LdapFault {
            get {
                return ResourceManager.GetString("SituationType_System_LdapFault", resourceCulture);
            }
        }
        
        public static string SituationType_System_MemberOffline {
            get {
                return ResourceManager.GetString("SituationType_System_MemberOffline", resourceCulture);
            }
        }
        
        public static string SituationType_System_MemberOnline {
            get {
                return ResourceManager.GetString("SituationType_System_MemberOnline", resourceCulture);
            }
        }
        
        public static string SituationType_System_MonitorwallSelectionsModified {
            get {
                return ResourceManager.GetString("SituationType_System_MonitorwallSelectionsModified", resourceCulture);
            }
        }
        
        public static string SituationType_System_PtzLock {
            get {
                return ResourceManager.GetString("SituationType_System_PtzLock", resourceCulture);
            }
        }
        
        public static string SituationType_System_PtzPatternTriggered {
            get {
                return ResourceManager.GetString("SituationType_System_PtzPatternTriggered", resourceCulture);
            }
        }
        
        public static string SituationType_System_PtzPresetTriggered {
            get {
                return ResourceManager.GetString("SituationType_System_PtzPresetTriggered", resourceCulture);
            }
        }
        
        public static string SituationType_System_PtzUnlock {
            get {
                return ResourceManager.GetString("SituationType_System_PtzUnlock", resourceCulture);
            }
        }
        
        public static string SituationType_System_RecordingAdded {
            get {
                return ResourceManager.GetString("SituationType_System_RecordingAdded", resourceCulture);
            }
        }
        
        public static string SituationType_System_RecordingFailureBandwidth {
            get {
                return ResourceManager.GetString("SituationType_System_RecordingFailureBandwidth", resourceCulture);
            }
        }
        
        public static string SituationType_System_RecordingRemoved {
            get {
                return ResourceManager.GetString("SituationType_System_RecordingRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_System_RelayActive {
            get {
                return ResourceManager.GetString("SituationType_System_RelayActive", resourceCulture);
            }
        }
        
        public static string SituationType_System_RelayInactive {
            get {
                return ResourceManager.GetString("SituationType_System_RelayInactive", resourceCulture);
            }
        }
        
        public static string SituationType_System_RepeatedAuthenticationFailure {
            get {
                return ResourceManager.GetString("SituationType_System_RepeatedAuthenticationFailure", resourceCulture);
            }
        }
        
        public static string SituationType_System_RetentionLow {
            get {
                return ResourceManager.GetString("SituationType_System_RetentionLow", resourceCulture);
            }
        }
        
        public static string SituationType_System_ScheduleModified {
            get {
                return ResourceManager.GetString("SituationType_System_ScheduleModified", resourceCulture);
            }
        }
        
        public static string SituationType_System_ScriptFailure {
            get {
                return ResourceManager.GetString("SituationType_System_ScriptFailure", resourceCulture);
            }
        }
        
        public static string SituationType_System_ScriptStarted {
            get {
                return ResourceManager.GetString("SituationType_System_ScriptStarted", resourceCulture);
            }
        }
        
        public static string SituationType_System_ScriptSuccess {
            get {
                return ResourceManager.GetString("SituationType_System_ScriptSuccess", resourceCulture);
            }
        }
        
        public static string SituationType_System_StreamLoss {
            get {
                return ResourceManager.GetString("SituationType_System_StreamLoss", resourceCulture);
            }
        }
        
        public static string SituationType_System_StreamRestored {
            get {
                return ResourceManager.GetString("SituationType_System_StreamRestored", resourceCulture);
            }
        }
        
        public static string SituationType_System_StreamViewDenied {
            get {
                return ResourceManager.GetString("SituationType_System_StreamViewDenied", resourceCulture);
            }
        }
        
        public static string SituationType_System_StreamViewStarted {
            get {
                return ResourceManager.GetString("SituationType_System_StreamViewStarted", resourceCulture);
            }
        }
        
        public static string SituationType_System_StreamViewStopped {
            get {
                return ResourceManager.GetString("SituationType_System_StreamViewStopped", resourceCulture);
            }
        }
        
        public static string SituationType_System_StreamViewTimeout {
            get {
                return ResourceManager.GetString("SituationType_System_StreamViewTimeout", resourceCulture);
            }
        }
        
        public static string SituationType_System_TagAdded {
            get {
                return ResourceManager.GetString("SituationType_System_TagAdded", resourceCulture);
            }
        }
        
        public static string SituationType_System_TagLinked {
            get {
                return ResourceManager.GetString("SituationType_System_TagLinked", resourceCulture);
            }
        }
        
        public static string SituationType_System_TagModified {
            get {
                return ResourceManager.GetString("SituationType_System_TagModified", resourceCulture);
            }
        }
        
        public static string SituationType_System_TagRemoved {
            get {
                return ResourceManager.GetString("SituationType_System_TagRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_System_TagUnlinked {
            get {
                return ResourceManager.GetString("SituationType_System_TagUnlinked", resourceCulture);
            }
        }
        
        public static string SituationType_System_VxRecorderOffline {
            get {
                return ResourceManager.GetString("SituationType_System_VxRecorderOffline", resourceCulture);
            }
        }
        
        public static string SituationType_System_VxRecorderOnline {
            get {
                return ResourceManager.GetString("SituationType_System_VxRecorderOnline", resourceCulture);
            }
        }
        
        public static string SituationType_System_VxServerOffline {
            get {
                return ResourceManager.GetString("SituationType_System_VxServerOffline", resourceCulture);
            }
        }
        
        public static string SituationType_System_VxServerOnline {
            get {
                return ResourceManager.GetString("SituationType_System_VxServerOnline", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminAnalyticBehaviorCreated {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminAnalyticBehaviorCreated", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminAnalyticBehaviorDeleted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminAnalyticBehaviorDeleted", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminAnalyticBehaviorModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminAnalyticBehaviorModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminAnalyticSessionCreated {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminAnalyticSessionCreated", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminAnalyticSessionDeleted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminAnalyticSessionDeleted", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminAnalyticSessionModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminAnalyticSessionModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminCertificateExpired {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminCertificateExpired", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminCertificateModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminCertificateModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminClipsRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminClipsRemoved", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminCriticalLicenseExpiring {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminCriticalLicenseExpiring", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDataSourceModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDataSourceModified", resourceCulture);
            }
        }
        
        public static string SituationTypeDescriptionAdminDataStorageModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionAdminDataStorageModified", resourceCulture);
            }
        }
    }
}
