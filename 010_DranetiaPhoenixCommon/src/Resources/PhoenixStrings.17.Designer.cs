namespace Dranetia.Phoenix.Common.Resources {
    
    
    public partial class PhoenixStrings {
        
        public static string SharedMasterSystemsListFileCreateMessage {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListFileCreateMessage", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListFileDoesNotExistMessage {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListFileDoesNotExistMessage", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListFileErrorWarningLabel {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListFileErrorWarningLabel", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListFileLocationUnreachableMessage {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListFileLocationUnreachableMessage", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListMissingOrInvalidFilesWarningLabel {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListMissingOrInvalidFilesWarningLabel", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListMultipleFilesCorruptFileMessage {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListMultipleFilesCorruptFileMessage", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListNoFilesWarningLabel {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListNoFilesWarningLabel", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListNoFileWarningLabel {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListNoFileWarningLabel", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListNoListWarningLabel {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListNoListWarningLabel", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListNoValidFilesMessage {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListNoValidFilesMessage", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListUseLocalFileMessage {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListUseLocalFileMessage", resourceCulture);
            }
        }
        
        public static string SharedMasterSystemsListUseLocalOrOverwriteFileMessage {
            get {
                return ResourceManager.GetString("SharedMasterSystemsListUseLocalOrOverwriteFileMessage", resourceCulture);
            }
        }
        
        public static string SharedModePassword {
            get {
                return ResourceManager.GetString("SharedModePassword", resourceCulture);
            }
        }
        
        public static string SharedModeUserName {
            get {
                return ResourceManager.GetString("SharedModeUserName", resourceCulture);
            }
        }
        
        public static string SharedSystemsConfigCheckboxTooltip {
            get {
                return ResourceManager.GetString("SharedSystemsConfigCheckboxTooltip", resourceCulture);
            }
        }
        
        public static string SharedSystemsConfigurationWarningDialogHeader {
            get {
                return ResourceManager.GetString("SharedSystemsConfigurationWarningDialogHeader", resourceCulture);
            }
        }
        
        public static string ShiftKeyText {
            get {
                return ResourceManager.GetString("ShiftKeyText", resourceCulture);
            }
        }
        
        public static string ShortcutComboBoxDefaultText {
            get {
                return ResourceManager.GetString("ShortcutComboBoxDefaultText", resourceCulture);
            }
        }
        
        public static string ShortcutDefaultModifiedTooltip {
            get {
                return ResourceManager.GetString("ShortcutDefaultModifiedTooltip", resourceCulture);
            }
        }
        
        public static string ShortcutHeader {
            get {
                return ResourceManager.GetString("ShortcutHeader", resourceCulture);
            }
        }
        
        public static string ShortcutKeyCapsLock {
            get {
                return ResourceManager.GetString("ShortcutKeyCapsLock", resourceCulture);
            }
        }
        
        public static string ShortcutKeyEnter {
            get {
                return ResourceManager.GetString("ShortcutKeyEnter", resourceCulture);
            }
        }
        
        public static string ShortcutKeyMinus {
            get {
                return ResourceManager.GetString("ShortcutKeyMinus", resourceCulture);
            }
        }
        
        public static string ShortcutKeyNumPad {
            get {
                return ResourceManager.GetString("ShortcutKeyNumPad", resourceCulture);
            }
        }
        
        public static string ShortcutKeyPageDown {
            get {
                return ResourceManager.GetString("ShortcutKeyPageDown", resourceCulture);
            }
        }
        
        public static string ShortcutKeyPageUp {
            get {
                return ResourceManager.GetString("ShortcutKeyPageUp", resourceCulture);
            }
        }
        
        public static string ShortcutKeyPlus {
            get {
                return ResourceManager.GetString("ShortcutKeyPlus", resourceCulture);
            }
        }
        
        public static string ShortcutReassignedTooltip {
            get {
                return ResourceManager.GetString("ShortcutReassignedTooltip", resourceCulture);
            }
        }
        
        public static string ShortcutsFilterHint {
            get {
                return ResourceManager.GetString("ShortcutsFilterHint", resourceCulture);
            }
        }
        
        public static string Show {
            get {
                return ResourceManager.GetString("Show", resourceCulture);
            }
        }
        
        public static string Show_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Show_Duplicate[1]", resourceCulture);
            }
        }
        
        public static string ShowAdvancedAnalyticsActiveOverlaysInfoTooltip {
            get {
                return ResourceManager.GetString("ShowAdvancedAnalyticsActiveOverlaysInfoTooltip", resourceCulture);
            }
        }
        
        public static string ShowAdvancedAnalyticsActiveOverlaysPrefCheckbox {
            get {
                return ResourceManager.GetString("ShowAdvancedAnalyticsActiveOverlaysPrefCheckbox", resourceCulture);
            }
        }
        
        public static string ShowCameraNumberLabel {
            get {
                return ResourceManager.GetString("ShowCameraNumberLabel", resourceCulture);
            }
        }
        
        public static string ShowCertificateDetails {
            get {
                return ResourceManager.GetString("ShowCertificateDetails", resourceCulture);
            }
        }
        
        public static string ShowColumnsLabel {
            get {
                return ResourceManager.GetString("ShowColumnsLabel", resourceCulture);
            }
        }
        
        public static string ShowCountingLineCountsLabel {
            get {
                return ResourceManager.GetString("ShowCountingLineCountsLabel", resourceCulture);
            }
        }
        
        public static string ShowCountingLinesLabel {
            get {
                return ResourceManager.GetString("ShowCountingLinesLabel", resourceCulture);
            }
        }
        
        public static string ShowDataSourceFolderViewToolTip {
            get {
                return ResourceManager.GetString("ShowDataSourceFolderViewToolTip", resourceCulture);
            }
        }
        
        public static string ShowDataSourceListViewToolTip {
            get {
                return ResourceManager.GetString("ShowDataSourceListViewToolTip", resourceCulture);
            }
        }
        
        public static string ShowDeviceColumnsTitle {
            get {
                return ResourceManager.GetString("ShowDeviceColumnsTitle", resourceCulture);
            }
        }
        
        public static string ShowDownloadedExportButtonContent {
            get {
                return ResourceManager.GetString("ShowDownloadedExportButtonContent", resourceCulture);
            }
        }
        
        public static string ShowEventViewerButton {
            get {
                return ResourceManager.GetString("ShowEventViewerButton", resourceCulture);
            }
        }
        
        public static string ShowFoldersManagementDialog {
            get {
                return ResourceManager.GetString("ShowFoldersManagementDialog", resourceCulture);
            }
        }
        
        public static string ShowLabel {
            get {
                return ResourceManager.GetString("ShowLabel", resourceCulture);
            }
        }
        
        public static string ShowObjectBoundingBoxesLabel {
            get {
                return ResourceManager.GetString("ShowObjectBoundingBoxesLabel", resourceCulture);
            }
        }
        
        public static string ShowObjectDetectionZonesLabel {
            get {
                return ResourceManager.GetString("ShowObjectDetectionZonesLabel", resourceCulture);
            }
        }
        
        public static string ShowOnvifObjectBoundingBoxesLabel {
            get {
                return ResourceManager.GetString("ShowOnvifObjectBoundingBoxesLabel", resourceCulture);
            }
        }
        
        public static string ShowPassword {
            get {
                return ResourceManager.GetString("ShowPassword", resourceCulture);
            }
        }
        
        public static string ShowPasswordCheckboxContent {
            get {
                return ResourceManager.GetString("ShowPasswordCheckboxContent", resourceCulture);
            }
        }
        
        public static string ShowTagsApplicableToLabel {
            get {
                return ResourceManager.GetString("ShowTagsApplicableToLabel", resourceCulture);
            }
        }
        
        public static string ShowThumbnailOnHoverOptionLabel {
            get {
                return ResourceManager.GetString("ShowThumbnailOnHoverOptionLabel", resourceCulture);
            }
        }
        
        public static string ShutDownMessage {
            get {
                return ResourceManager.GetString("ShutDownMessage", resourceCulture);
            }
        }
        
        public static string SimpleAnalyticOverlaysContextMenuHeader {
            get {
                return ResourceManager.GetString("SimpleAnalyticOverlaysContextMenuHeader", resourceCulture);
            }
        }
        
        public static string SingleSelectionChangePasswordLabel {
            get {
                return ResourceManager.GetString("SingleSelectionChangePasswordLabel", resourceCulture);
            }
        }
        
        public static string SingleSelectionLogOutLabel {
            get {
                return ResourceManager.GetString("SingleSelectionLogOutLabel", resourceCulture);
            }
        }
        
        public static string SingleServerAccessModeLabel {
            get {
                return ResourceManager.GetString("SingleServerAccessModeLabel", resourceCulture);
            }
        }
        
        public static string SingleSignOnTooltip {
            get {
                return ResourceManager.GetString("SingleSignOnTooltip", resourceCulture);
            }
        }
        
        public static string SingleSiteDeletePromptMessage {
            get {
                return ResourceManager.GetString("SingleSiteDeletePromptMessage", resourceCulture);
            }
        }
        
        public static string SiteConnectionCredentialsWarning {
            get {
                return ResourceManager.GetString("SiteConnectionCredentialsWarning", resourceCulture);
            }
        }
        
        public static string SiteConnectionsSettingsTitle {
            get {
                return ResourceManager.GetString("SiteConnectionsSettingsTitle", resourceCulture);
            }
        }
        
        public static string SiteFilterTooltip {
            get {
                return ResourceManager.GetString("SiteFilterTooltip", resourceCulture);
            }
        }
        
        public static string SiteLabel {
            get {
                return ResourceManager.GetString("SiteLabel", resourceCulture);
            }
        }
        
        public static string SiteName {
            get {
                return ResourceManager.GetString("SiteName", resourceCulture);
            }
        }
        
        public static string SiteNameLabel {
            get {
                return ResourceManager.GetString("SiteNameLabel", resourceCulture);
            }
        }
        
        public static string SituationCategoryType_Admin {
            get {
                return ResourceManager.GetString("SituationCategoryType_Admin", resourceCulture);
            }
        }
        
        public static string SituationCategoryType_Analytic {
            get {
                return ResourceManager.GetString("SituationCategoryType_Analytic", resourceCulture);
            }
        }
        
        public static string SituationCategoryType_Client {
            get {
                return ResourceManager.GetString("SituationCategoryType_Client", resourceCulture);
            }
        }
        
        public static string SituationCategoryType_Custom {
            get {
                return ResourceManager.GetString("SituationCategoryType_Custom", resourceCulture);
            }
        }
        
        public static string SituationCategoryType_External {
            get {
                return ResourceManager.GetString("SituationCategoryType_External", resourceCulture);
            }
        }
        
        public static string SituationCategoryType_Hardware {
            get {
                return ResourceManager.GetString("SituationCategoryType_Hardware", resourceCulture);
            }
        }
        
        public static string SituationCategoryType_System {
            get {
                return ResourceManager.GetString("SituationCategoryType_System", resourceCulture);
            }
        }
        
        public static string SituationErrorMessage {
            get {
                return ResourceManager.GetString("SituationErrorMessage", resourceCulture);
            }
        }
        
        public static string SituationFilterHint {
            get {
                return ResourceManager.GetString("SituationFilterHint", resourceCulture);
            }
        }
        
        public static string SituationFilterTextBoxTooltip {
            get {
                return ResourceManager.GetString("SituationFilterTextBoxTooltip", resourceCulture);
            }
        }
        
        public static string SituationLoggingNotificationLabel {
            get {
                return ResourceManager.GetString("SituationLoggingNotificationLabel", resourceCulture);
            }
        }
        
        public static string SituationServiceType_DataSource {
            get {
                return ResourceManager.GetString("SituationServiceType_DataSource", resourceCulture);
            }
        }
        
        public static string SituationServiceType_DataStorage {
            get {
                return ResourceManager.GetString("SituationServiceType_DataStorage", resourceCulture);
            }
        }
        
        public static string SituationServiceType_Device {
            get {
                return ResourceManager.GetString("SituationServiceType_Device", resourceCulture);
            }
        }
        
        public static string SituationServiceType_Monitor {
            get {
                return ResourceManager.GetString("SituationServiceType_Monitor", resourceCulture);
            }
        }
        
        public static string SituationsListSelectionInfo {
            get {
                return ResourceManager.GetString("SituationsListSelectionInfo", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_AccessPointModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_AccessPointModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_AlarmInputModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_AlarmInputModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_AnalyticBehaviorAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_AnalyticBehaviorAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_AnalyticBehaviorModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_AnalyticBehaviorModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_AnalyticBehaviorRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_AnalyticBehaviorRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_AnalyticSessionAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_AnalyticSessionAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_AnalyticSessionModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_AnalyticSessionModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_AnalyticSessionRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_AnalyticSessionRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_CertificateExpired {
            get {
                return ResourceManager.GetString("SituationType_Admin_CertificateExpired", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_CertificateModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_CertificateModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ClipsRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_ClipsRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ConfigBookmarkModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_ConfigBookmarkModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ConfigSmtpModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_ConfigSmtpModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ConfigVxConnectionModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_ConfigVxConnectionModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_CriticalLicenseExpiring {
            get {
                return ResourceManager.GetString("SituationType_Admin_CriticalLicenseExpiring", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DataSourceModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_DataSourceModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DataStorageModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_DataStorageModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DbBackupFailed {
            get {
                return ResourceManager.GetString("SituationType_Admin_DbBackupFailed", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DbBackupRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_DbBackupRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DbBackupStarted {
            get {
                return ResourceManager.GetString("SituationType_Admin_DbBackupStarted", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DbBackupSuccess {
            get {
                return ResourceManager.GetString("SituationType_Admin_DbBackupSuccess", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DbRebuildRequested {
            get {
                return ResourceManager.GetString("SituationType_Admin_DbRebuildRequested", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DbRestoreFailed {
            get {
                return ResourceManager.GetString("SituationType_Admin_DbRestoreFailed", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DbRestoreStarted {
            get {
                return ResourceManager.GetString("SituationType_Admin_DbRestoreStarted", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DbRestoreSuccess {
            get {
                return ResourceManager.GetString("SituationType_Admin_DbRestoreSuccess", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DeviceAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_DeviceAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DeviceAssigned {
            get {
                return ResourceManager.GetString("SituationType_Admin_DeviceAssigned", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DeviceCommissioned {
            get {
                return ResourceManager.GetString("SituationType_Admin_DeviceCommissioned", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DeviceDecommissioned {
            get {
                return ResourceManager.GetString("SituationType_Admin_DeviceDecommissioned", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DeviceModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_DeviceModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DeviceRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_DeviceRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DeviceReplaced {
            get {
                return ResourceManager.GetString("SituationType_Admin_DeviceReplaced", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DeviceUnassigned {
            get {
                return ResourceManager.GetString("SituationType_Admin_DeviceUnassigned", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingImageModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingImageModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingImageRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingImageRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingImageRetrieved {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingImageRetrieved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingMarkerAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingMarkerAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingMarkerModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingMarkerModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingMarkerRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingMarkerRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_DrawingsModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_DrawingsModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ExportPathModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_ExportPathModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_GeolocationModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_GeolocationModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_LicenseAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_LicenseAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_LicenseExpired {
            get {
                return ResourceManager.GetString("SituationType_Admin_LicenseExpired", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_LicenseExpiring {
            get {
                return ResourceManager.GetString("SituationType_Admin_LicenseExpiring", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_LicenseFailure {
            get {
                return ResourceManager.GetString("SituationType_Admin_LicenseFailure", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_LicenseModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_LicenseModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_LogAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_LogAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_LogDownloaded {
            get {
                return ResourceManager.GetString("SituationType_Admin_LogDownloaded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_LogRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_LogRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MemberAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_MemberAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MemberModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_MemberModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MemberRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_MemberRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MonitorAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_MonitorAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MonitorCellModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_MonitorCellModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MonitorModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_MonitorModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MonitorRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_MonitorRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MonitorwallAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_MonitorwallAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MonitorwallModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_MonitorwallModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_MonitorwallRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_MonitorwallRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_NotificationAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_NotificationAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_NotificationModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_NotificationModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_NotificationRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_NotificationRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_PrivilegeAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_PrivilegeAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_PrivilegeModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_PrivilegeModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_PrivilegeRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_PrivilegeRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_PrivilegeResourceAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_PrivilegeResourceAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_PrivilegeResourceRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_PrivilegeResourceRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_PtzPresetAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_PtzPresetAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_PtzPresetModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_PtzPresetModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_PtzPresetRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_PtzPresetRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_RelayOutputModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_RelayOutputModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ReportAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_ReportAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ReportRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_ReportRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ReportTemplateAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_ReportTemplateAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ReportTemplateModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_ReportTemplateModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ReportTemplateRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_ReportTemplateRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_RoleAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_RoleAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_RoleModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_RoleModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_RoleRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_RoleRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_RuleAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_RuleAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_RuleModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_RuleModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_RuleRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_RuleRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ScheduleAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_ScheduleAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ScheduleModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_ScheduleModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ScheduleRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_ScheduleRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ScheduleResourceLinked {
            get {
                return ResourceManager.GetString("SituationType_Admin_ScheduleResourceLinked", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_ScheduleResourceUnlinked {
            get {
                return ResourceManager.GetString("SituationType_Admin_ScheduleResourceUnlinked", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_SituationAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_SituationAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_SituationModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_SituationModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_SituationRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_SituationRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_SituationResourceLinked {
            get {
                return ResourceManager.GetString("SituationType_Admin_SituationResourceLinked", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_SituationResourceUnlinked {
            get {
                return ResourceManager.GetString("SituationType_Admin_SituationResourceUnlinked", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_TimetableAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_TimetableAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_TimetableModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_TimetableModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_TimetableRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_TimetableRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_UserAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_UserAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_UserModified {
            get {
                return ResourceManager.GetString("SituationType_Admin_UserModified", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_UserNewPassword {
            get {
                return ResourceManager.GetString("SituationType_Admin_UserNewPassword", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_UserRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_UserRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_UserRoleAdded {
            get {
                return ResourceManager.GetString("SituationType_Admin_UserRoleAdded", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_UserRoleRemoved {
            get {
                return ResourceManager.GetString("SituationType_Admin_UserRoleRemoved", resourceCulture);
            }
        }
        
        public static string SituationType_Admin_VxConnectionApproved {
            get {
                return ResourceManager.GetString("SituationType_Admin_VxConnectionApproved", resourceCulture);
            }
        }
    }
}
