namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string NtpServiceSectionTooltip1 {
            get {
                return ResourceManager.GetString("NtpServiceSectionTooltip1", resourceCulture);
            }
        }
        
        public static string NtpServiceSectionTooltip2 {
            get {
                return ResourceManager.GetString("NtpServiceSectionTooltip2", resourceCulture);
            }
        }
        
        public static string NtpServiceSectionTooltip3 {
            get {
                return ResourceManager.GetString("NtpServiceSectionTooltip3", resourceCulture);
            }
        }
        
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        public static string NumberLabel {
            get {
                return ResourceManager.GetString("NumberLabel", resourceCulture);
            }
        }
        
        public static string NumberOfBackupsToRetainLabel {
            get {
                return ResourceManager.GetString("NumberOfBackupsToRetainLabel", resourceCulture);
            }
        }
        
        public static string NumberOfCurrentSystemsLabel {
            get {
                return ResourceManager.GetString("NumberOfCurrentSystemsLabel", resourceCulture);
            }
        }
        
        public static string NumberOfDuplicateSystemsLabel {
            get {
                return ResourceManager.GetString("NumberOfDuplicateSystemsLabel", resourceCulture);
            }
        }
        
        public static string NumberOfSystemsInImportFileLabel {
            get {
                return ResourceManager.GetString("NumberOfSystemsInImportFileLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterBicycleType {
            get {
                return ResourceManager.GetString("ObjectCounterBicycleType", resourceCulture);
            }
        }
        
        public static string ObjectCounterCannotSaveInvalidCounters {
            get {
                return ResourceManager.GetString("ObjectCounterCannotSaveInvalidCounters", resourceCulture);
            }
        }
        
        public static string ObjectCounterDeleteCounterMessage {
            get {
                return ResourceManager.GetString("ObjectCounterDeleteCounterMessage", resourceCulture);
            }
        }
        
        public static string ObjectCounterDeleteCountersMessage {
            get {
                return ResourceManager.GetString("ObjectCounterDeleteCountersMessage", resourceCulture);
            }
        }
        
        public static string ObjectCounterDeleteCountersTitle {
            get {
                return ResourceManager.GetString("ObjectCounterDeleteCountersTitle", resourceCulture);
            }
        }
        
        public static string ObjectCounterDescriptionLabel {
            get {
                return ResourceManager.GetString("ObjectCounterDescriptionLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterGroupLabel {
            get {
                return ResourceManager.GetString("ObjectCounterGroupLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterMultSelectInfoLabel {
            get {
                return ResourceManager.GetString("ObjectCounterMultSelectInfoLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterNewContextMenu {
            get {
                return ResourceManager.GetString("ObjectCounterNewContextMenu", resourceCulture);
            }
        }
        
        public static string ObjectCounterNewCounterName {
            get {
                return ResourceManager.GetString("ObjectCounterNewCounterName", resourceCulture);
            }
        }
        
        public static string ObjectCounterObjectType {
            get {
                return ResourceManager.GetString("ObjectCounterObjectType", resourceCulture);
            }
        }
        
        public static string ObjectCounterPluralLabel {
            get {
                return ResourceManager.GetString("ObjectCounterPluralLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterSelectInfoLine1 {
            get {
                return ResourceManager.GetString("ObjectCounterSelectInfoLine1", resourceCulture);
            }
        }
        
        public static string ObjectCounterSelectInfoLine2 {
            get {
                return ResourceManager.GetString("ObjectCounterSelectInfoLine2", resourceCulture);
            }
        }
        
        public static string ObjectCounterShowCountersLabel {
            get {
                return ResourceManager.GetString("ObjectCounterShowCountersLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterShowCyclistsLabel {
            get {
                return ResourceManager.GetString("ObjectCounterShowCyclistsLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterShowPeopleLabel {
            get {
                return ResourceManager.GetString("ObjectCounterShowPeopleLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterSingularLabel {
            get {
                return ResourceManager.GetString("ObjectCounterSingularLabel", resourceCulture);
            }
        }
        
        public static string ObjectCounterUsageInformation {
            get {
                return ResourceManager.GetString("ObjectCounterUsageInformation", resourceCulture);
            }
        }
        
        public static string ObjectInZoneActiveLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneActiveLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneBicycleType {
            get {
                return ResourceManager.GetString("ObjectInZoneBicycleType", resourceCulture);
            }
        }
        
        public static string ObjectInZoneCannotSaveInvalidPolygons {
            get {
                return ResourceManager.GetString("ObjectInZoneCannotSaveInvalidPolygons", resourceCulture);
            }
        }
        
        public static string ObjectInZoneContrastSensitivityLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneContrastSensitivityLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneCustomResolutionType {
            get {
                return ResourceManager.GetString("ObjectInZoneCustomResolutionType", resourceCulture);
            }
        }
        
        public static string ObjectInZoneDeletePointMenuItem {
            get {
                return ResourceManager.GetString("ObjectInZoneDeletePointMenuItem", resourceCulture);
            }
        }
        
        public static string ObjectInZoneDeleteZoneMenuItem {
            get {
                return ResourceManager.GetString("ObjectInZoneDeleteZoneMenuItem", resourceCulture);
            }
        }
        
        public static string ObjectInZoneDeleteZoneMessage {
            get {
                return ResourceManager.GetString("ObjectInZoneDeleteZoneMessage", resourceCulture);
            }
        }
        
        public static string ObjectInZoneDeleteZonesMessage {
            get {
                return ResourceManager.GetString("ObjectInZoneDeleteZonesMessage", resourceCulture);
            }
        }
        
        public static string ObjectInZoneDeleteZonesTitle {
            get {
                return ResourceManager.GetString("ObjectInZoneDeleteZonesTitle", resourceCulture);
            }
        }
        
        public static string ObjectInZoneDescriptionLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneDescriptionLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneInactiveLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneInactiveLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneMaxWidthLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneMaxWidthLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneMultSelectInfoLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneMultSelectInfoLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneNewContextMenu {
            get {
                return ResourceManager.GetString("ObjectInZoneNewContextMenu", resourceCulture);
            }
        }
        
        public static string ObjectInZoneNewZoneName {
            get {
                return ResourceManager.GetString("ObjectInZoneNewZoneName", resourceCulture);
            }
        }
        
        public static string ObjectInZoneObjectType {
            get {
                return ResourceManager.GetString("ObjectInZoneObjectType", resourceCulture);
            }
        }
        
        public static string ObjectInZonePixelsLabel {
            get {
                return ResourceManager.GetString("ObjectInZonePixelsLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZonePluralLabel {
            get {
                return ResourceManager.GetString("ObjectInZonePluralLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneResolutionInfo {
            get {
                return ResourceManager.GetString("ObjectInZoneResolutionInfo", resourceCulture);
            }
        }
        
        public static string ObjectInZoneResolutionLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneResolutionLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneResolutionWindowTitle {
            get {
                return ResourceManager.GetString("ObjectInZoneResolutionWindowTitle", resourceCulture);
            }
        }
        
        public static string ObjectInZoneSelectInfoLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneSelectInfoLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneSelectLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneSelectLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneServerResolutionType {
            get {
                return ResourceManager.GetString("ObjectInZoneServerResolutionType", resourceCulture);
            }
        }
        
        public static string ObjectInZoneSetLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneSetLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneShowCyclistsLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneShowCyclistsLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneShowPeopleLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneShowPeopleLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneShowZonesLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneShowZonesLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneSingularLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneSingularLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneStatusLabel {
            get {
                return ResourceManager.GetString("ObjectInZoneStatusLabel", resourceCulture);
            }
        }
        
        public static string ObjectInZoneUsageInformation {
            get {
                return ResourceManager.GetString("ObjectInZoneUsageInformation", resourceCulture);
            }
        }
        
        public static string OfflineFilter {
            get {
                return ResourceManager.GetString("OfflineFilter", resourceCulture);
            }
        }
        
        public static string OfflineLabel {
            get {
                return ResourceManager.GetString("OfflineLabel", resourceCulture);
            }
        }
        
        public static string OfLabel {
            get {
                return ResourceManager.GetString("OfLabel", resourceCulture);
            }
        }
        
        public static string OkButton {
            get {
                return ResourceManager.GetString("OkButton", resourceCulture);
            }
        }
        
        public static string OkButtonContent {
            get {
                return ResourceManager.GetString("OkButtonContent", resourceCulture);
            }
        }
        
        public static string OkLabel {
            get {
                return ResourceManager.GetString("OkLabel", resourceCulture);
            }
        }
        
        public static string OldPassword {
            get {
                return ResourceManager.GetString("OldPassword", resourceCulture);
            }
        }
        
        public static string OnboardStorageFilterLabel {
            get {
                return ResourceManager.GetString("OnboardStorageFilterLabel", resourceCulture);
            }
        }
        
        public static string OnCamStorageButton {
            get {
                return ResourceManager.GetString("OnCamStorageButton", resourceCulture);
            }
        }
        
        public static string OncamStorageButtonTooltip {
            get {
                return ResourceManager.GetString("OncamStorageButtonTooltip", resourceCulture);
            }
        }
        
        public static string OnCamStorageLabel {
            get {
                return ResourceManager.GetString("OnCamStorageLabel", resourceCulture);
            }
        }
        
        public static string OneMinimumLabel {
            get {
                return ResourceManager.GetString("OneMinimumLabel", resourceCulture);
            }
        }
        
        public static string OnlineFilter {
            get {
                return ResourceManager.GetString("OnlineFilter", resourceCulture);
            }
        }
        
        public static string OnlineFilterLabel {
            get {
                return ResourceManager.GetString("OnlineFilterLabel", resourceCulture);
            }
        }
        
        public static string OnlineFilterTooltip {
            get {
                return ResourceManager.GetString("OnlineFilterTooltip", resourceCulture);
            }
        }
        
        public static string OnlineLabel {
            get {
                return ResourceManager.GetString("OnlineLabel", resourceCulture);
            }
        }
        
        public static string OnlyExportingEditsWarningMessage {
            get {
                return ResourceManager.GetString("OnlyExportingEditsWarningMessage", resourceCulture);
            }
        }
        
        public static string OnlyShowDataSourcesLabel {
            get {
                return ResourceManager.GetString("OnlyShowDataSourcesLabel", resourceCulture);
            }
        }
        
        public static string OnScreenFilter {
            get {
                return ResourceManager.GetString("OnScreenFilter", resourceCulture);
            }
        }
        
        public static string OnScreenFilterLabel {
            get {
                return ResourceManager.GetString("OnScreenFilterLabel", resourceCulture);
            }
        }
        
        public static string OnScreenFilterTooltip {
            get {
                return ResourceManager.GetString("OnScreenFilterTooltip", resourceCulture);
            }
        }
        
        public static string OnScreenLabel {
            get {
                return ResourceManager.GetString("OnScreenLabel", resourceCulture);
            }
        }
        
        public static string OnvifAnalyticOverlaysContextMenuHeader {
            get {
                return ResourceManager.GetString("OnvifAnalyticOverlaysContextMenuHeader", resourceCulture);
            }
        }
        
        public static string OpenANewWorkspaceLabel {
            get {
                return ResourceManager.GetString("OpenANewWorkspaceLabel", resourceCulture);
            }
        }
        
        public static string OpenCameraConfig {
            get {
                return ResourceManager.GetString("OpenCameraConfig", resourceCulture);
            }
        }
        
        public static string OpenInBrowserButton {
            get {
                return ResourceManager.GetString("OpenInBrowserButton", resourceCulture);
            }
        }
        
        public static string OpenInNewWindowButton {
            get {
                return ResourceManager.GetString("OpenInNewWindowButton", resourceCulture);
            }
        }
        
        public static string OpenDranetiaTools {
            get {
                return ResourceManager.GetString("OpenDranetiaTools", resourceCulture);
            }
        }
        
        public static string OpenSavedTab {
            get {
                return ResourceManager.GetString("OpenSavedTab", resourceCulture);
            }
        }
        
        public static string OpenSourceIn1x1TabOnSourceDoubleClickRadioButton {
            get {
                return ResourceManager.GetString("OpenSourceIn1x1TabOnSourceDoubleClickRadioButton", resourceCulture);
            }
        }
        
        public static string OpenSourceInActiveTabOnSourceDoubleClickRadioButton {
            get {
                return ResourceManager.GetString("OpenSourceInActiveTabOnSourceDoubleClickRadioButton", resourceCulture);
            }
        }
        
        public static string OpenSourceInFullScreenViewOnSourceDoubleClickRadioButton {
            get {
                return ResourceManager.GetString("OpenSourceInFullScreenViewOnSourceDoubleClickRadioButton", resourceCulture);
            }
        }
        
        public static string OpenSourceInNewTab {
            get {
                return ResourceManager.GetString("OpenSourceInNewTab", resourceCulture);
            }
        }
        
        public static string OpenSourceInOneByOneOnSourceDoubleClickRadioButton {
            get {
                return ResourceManager.GetString("OpenSourceInOneByOneOnSourceDoubleClickRadioButton", resourceCulture);
            }
        }
        
        public static string OpenSourceInSelectedCellOnSourceDoubleClickRadioButton {
            get {
                return ResourceManager.GetString("OpenSourceInSelectedCellOnSourceDoubleClickRadioButton", resourceCulture);
            }
        }
        
        public static string OpenVxToolboxButton {
            get {
                return ResourceManager.GetString("OpenVxToolboxButton", resourceCulture);
            }
        }
        
        public static string OperationFailureTitle {
            get {
                return ResourceManager.GetString("OperationFailureTitle", resourceCulture);
            }
        }
        
        public static string OperetorLabel {
            get {
                return ResourceManager.GetString("OperetorLabel", resourceCulture);
            }
        }
        
        public static string OPS_Description {
            get {
                return ResourceManager.GetString("OPS_Description", resourceCulture);
            }
        }
        
        public static string OpteraCameraIsNotSupportedToolTip {
            get {
                return ResourceManager.GetString("OpteraCameraIsNotSupportedToolTip", resourceCulture);
            }
        }
        
        public static string OrganizationalUnitLabel {
            get {
                return ResourceManager.GetString("OrganizationalUnitLabel", resourceCulture);
            }
        }
        
        public static string OrganizationLabel {
            get {
                return ResourceManager.GetString("OrganizationLabel", resourceCulture);
            }
        }
        
        public static string OrientationContextMenuHeader {
            get {
                return ResourceManager.GetString("OrientationContextMenuHeader", resourceCulture);
            }
        }
        
        public static string OrLoginToWorkstationConfiguration {
            get {
                return ResourceManager.GetString("OrLoginToWorkstationConfiguration", resourceCulture);
            }
        }
        
        public static string OtherDevicesEditMapHeaderText {
            get {
                return ResourceManager.GetString("OtherDevicesEditMapHeaderText", resourceCulture);
            }
        }
        
        public static string OtherUsersViews {
            get {
                return ResourceManager.GetString("OtherUsersViews", resourceCulture);
            }
        }
        
        public static string OverlayPluginsHeader {
            get {
                return ResourceManager.GetString("OverlayPluginsHeader", resourceCulture);
            }
        }
        
        public static string OverlaysListHeader {
            get {
                return ResourceManager.GetString("OverlaysListHeader", resourceCulture);
            }
        }
        
        public static string OverlaysSnapshotOverlayPositionBottomCenterText {
            get {
                return ResourceManager.GetString("OverlaysSnapshotOverlayPositionBottomCenterText", resourceCulture);
            }
        }
        
        public static string OverlaysSnapshotOverlayPositionBottomLeftText {
            get {
                return ResourceManager.GetString("OverlaysSnapshotOverlayPositionBottomLeftText", resourceCulture);
            }
        }
        
        public static string OverlaysSnapshotOverlayPositionBottomRightText {
            get {
                return ResourceManager.GetString("OverlaysSnapshotOverlayPositionBottomRightText", resourceCulture);
            }
        }
        
        public static string OverlaysSnapshotOverlayPositionTopCenterText {
            get {
                return ResourceManager.GetString("OverlaysSnapshotOverlayPositionTopCenterText", resourceCulture);
            }
        }
        
        public static string OverlaysSnapshotOverlayPositionTopLeftText {
            get {
                return ResourceManager.GetString("OverlaysSnapshotOverlayPositionTopLeftText", resourceCulture);
            }
        }
        
        public static string OverlaysSnapshotOverlayPositionTopRightText {
            get {
                return ResourceManager.GetString("OverlaysSnapshotOverlayPositionTopRightText", resourceCulture);
            }
        }
        
        public static string OverlayTooltip {
            get {
                return ResourceManager.GetString("OverlayTooltip", resourceCulture);
            }
        }
        
        public static string OverrideDefaultSeverityCheckbox {
            get {
                return ResourceManager.GetString("OverrideDefaultSeverityCheckbox", resourceCulture);
            }
        }
        
        public static string OverridenGlobalShortcutTooltip {
            get {
                return ResourceManager.GetString("OverridenGlobalShortcutTooltip", resourceCulture);
            }
        }
        
        public static string OverwriteMasterWithLocalFileButtonLabel {
            get {
                return ResourceManager.GetString("OverwriteMasterWithLocalFileButtonLabel", resourceCulture);
            }
        }
        
        public static string OverwritePresetWarningMessage {
            get {
                return ResourceManager.GetString("OverwritePresetWarningMessage", resourceCulture);
            }
        }
        
        public static string OverwriteTabShortcutWarning {
            get {
                return ResourceManager.GetString("OverwriteTabShortcutWarning", resourceCulture);
            }
        }
        
        public static string OverwriteWorkspaceShortcutWarning {
            get {
                return ResourceManager.GetString("OverwriteWorkspaceShortcutWarning", resourceCulture);
            }
        }
        
        public static string OwnerName {
            get {
                return ResourceManager.GetString("OwnerName", resourceCulture);
            }
        }
        
        public static string OwnManageRolesPermissionDeleteMessage {
            get {
                return ResourceManager.GetString("OwnManageRolesPermissionDeleteMessage", resourceCulture);
            }
        }
        
        public static string OwnRoleEditingMessage {
            get {
                return ResourceManager.GetString("OwnRoleEditingMessage", resourceCulture);
            }
        }
        
        public static string P_COR_SUP_Description {
            get {
                return ResourceManager.GetString("P_COR_SUP_Description", resourceCulture);
            }
        }
        
        public static string P_COR_SUP_Message {
            get {
                return ResourceManager.GetString("P_COR_SUP_Message", resourceCulture);
            }
        }
        
        public static string P2_1C_ADD_Description {
            get {
                return ResourceManager.GetString("P2_1C_ADD_Description", resourceCulture);
            }
        }
        
        public static string P2_1C_Description {
            get {
                return ResourceManager.GetString("P2_1C_Description", resourceCulture);
            }
        }
        
        public static string P2_1C_SUP1_Description {
            get {
                return ResourceManager.GetString("P2_1C_SUP1_Description", resourceCulture);
            }
        }
        
        public static string P2_1C_SUP3_Description {
            get {
                return ResourceManager.GetString("P2_1C_SUP3_Description", resourceCulture);
            }
        }
        
        public static string P2_EVAL_Description {
            get {
                return ResourceManager.GetString("P2_EVAL_Description", resourceCulture);
            }
        }
        
        public static string P2_LITE_Description {
            get {
                return ResourceManager.GetString("P2_LITE_Description", resourceCulture);
            }
        }
        
        public static string P2_LITE_EXT_Description {
            get {
                return ResourceManager.GetString("P2_LITE_EXT_Description", resourceCulture);
            }
        }
        
        public static string P2_LITE_EXTENSION_Description {
            get {
                return ResourceManager.GetString("P2_LITE_EXTENSION_Description", resourceCulture);
            }
        }
        
        public static string P2_PRO_SVR_Description {
            get {
                return ResourceManager.GetString("P2_PRO_SVR_Description", resourceCulture);
            }
        }
        
        public static string P2_PRO_SW_Description {
            get {
                return ResourceManager.GetString("P2_PRO_SW_Description", resourceCulture);
            }
        }
        
        public static string P2_SUP_EXT_1C1D_Description {
            get {
                return ResourceManager.GetString("P2_SUP_EXT_1C1D_Description", resourceCulture);
            }
        }
        
        public static string PanoImmersiveCellLayoutLabel {
            get {
                return ResourceManager.GetString("PanoImmersiveCellLayoutLabel", resourceCulture);
            }
        }
        
        public static string PanoImmersiveCellLayoutRadioButton {
            get {
                return ResourceManager.GetString("PanoImmersiveCellLayoutRadioButton", resourceCulture);
            }
        }
        
        public static string PanoImmersiveCellLayoutTooltip {
            get {
                return ResourceManager.GetString("PanoImmersiveCellLayoutTooltip", resourceCulture);
            }
        }
        
        public static string PanoramicCellLayoutLabel {
            get {
                return ResourceManager.GetString("PanoramicCellLayoutLabel", resourceCulture);
            }
        }
        
        public static string PanoramicCellLayoutTooltip {
            get {
                return ResourceManager.GetString("PanoramicCellLayoutTooltip", resourceCulture);
            }
        }
        
        public static string PanoramicOnlyCellLayoutRadioButton {
            get {
                return ResourceManager.GetString("PanoramicOnlyCellLayoutRadioButton", resourceCulture);
            }
        }
        
        public static string ParentPermissionAddResourcesConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ParentPermissionAddResourcesConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string ParentPermissionExceptSelectedConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ParentPermissionExceptSelectedConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string ParentPermissionRemoveResoucesConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ParentPermissionRemoveResoucesConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string ParentPermissionSelectedConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ParentPermissionSelectedConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string ParentSiteText {
            get {
                return ResourceManager.GetString("ParentSiteText", resourceCulture);
            }
        }
        
        public static string PasswordChangeConfirmationDialogTitle {
            get {
                return ResourceManager.GetString("PasswordChangeConfirmationDialogTitle", resourceCulture);
            }
        }
        
        public static string PasswordChanged {
            get {
                return ResourceManager.GetString("PasswordChanged", resourceCulture);
            }
        }
        
        public static string PasswordChangeDaysLabel {
            get {
                return ResourceManager.GetString("PasswordChangeDaysLabel", resourceCulture);
            }
        }
        
        public static string PasswordChangeDaysText {
            get {
                return ResourceManager.GetString("PasswordChangeDaysText", resourceCulture);
            }
        }
        
        public static string PasswordChangeFailureLabel {
            get {
                return ResourceManager.GetString("PasswordChangeFailureLabel", resourceCulture);
            }
        }
        
        public static string PasswordChangeProgressDialogTitle {
            get {
                return ResourceManager.GetString("PasswordChangeProgressDialogTitle", resourceCulture);
            }
        }
        
        public static string PasswordChangeSuccessfullTitle {
            get {
                return ResourceManager.GetString("PasswordChangeSuccessfullTitle", resourceCulture);
            }
        }
        
        public static string PasswordChangeSuccessLabel {
            get {
                return ResourceManager.GetString("PasswordChangeSuccessLabel", resourceCulture);
            }
        }
        
        public static string PasswordChanging {
            get {
                return ResourceManager.GetString("PasswordChanging", resourceCulture);
            }
        }
        
        public static string PasswordEmptyFieldValidation {
            get {
                return ResourceManager.GetString("PasswordEmptyFieldValidation", resourceCulture);
            }
        }
        
        public static string PasswordExistsMessage {
            get {
                return ResourceManager.GetString("PasswordExistsMessage", resourceCulture);
            }
        }
        
        public static string PasswordExpirationDisabledTooltip {
            get {
                return ResourceManager.GetString("PasswordExpirationDisabledTooltip", resourceCulture);
            }
        }
        
        public static string PasswordExpirationWarningBody {
            get {
                return ResourceManager.GetString("PasswordExpirationWarningBody", resourceCulture);
            }
        }
        
        public static string PasswordExpirationWarningTitle {
            get {
                return ResourceManager.GetString("PasswordExpirationWarningTitle", resourceCulture);
            }
        }
        
        public static string PasswordExpired {
            get {
                return ResourceManager.GetString("PasswordExpired", resourceCulture);
            }
        }
        
        public static string PasswordExpireDisabled {
            get {
                return ResourceManager.GetString("PasswordExpireDisabled", resourceCulture);
            }
        }
        
        public static string PasswordExpiredSharedDisplayButtonText {
            get {
                return ResourceManager.GetString("PasswordExpiredSharedDisplayButtonText", resourceCulture);
            }
        }
        
        public static string PasswordExpiredSharedDisplayText {
            get {
                return ResourceManager.GetString("PasswordExpiredSharedDisplayText", resourceCulture);
            }
        }
        
        public static string PasswordExpiredSharedDisplayTitle {
            get {
                return ResourceManager.GetString("PasswordExpiredSharedDisplayTitle", resourceCulture);
            }
        }
        
        public static string PasswordExpireEnabled {
            get {
                return ResourceManager.GetString("PasswordExpireEnabled", resourceCulture);
            }
        }
        
        public static string PasswordHelpText {
            get {
                return ResourceManager.GetString("PasswordHelpText", resourceCulture);
            }
        }
        
        public static string PasswordLabel {
            get {
                return ResourceManager.GetString("PasswordLabel", resourceCulture);
            }
        }
        
        public static string PasswordOptionalLabel {
            get {
                return ResourceManager.GetString("PasswordOptionalLabel", resourceCulture);
            }
        }
        
        public static string PasswordProtectedWarning {
            get {
                return ResourceManager.GetString("PasswordProtectedWarning", resourceCulture);
            }
        }
        
        public static string PasswordReqMoreDigits {
            get {
                return ResourceManager.GetString("PasswordReqMoreDigits", resourceCulture);
            }
        }
        
        public static string PasswordReqMoreDigitsMessage {
            get {
                return ResourceManager.GetString("PasswordReqMoreDigitsMessage", resourceCulture);
            }
        }
        
        public static string PasswordReqMoreLower {
            get {
                return ResourceManager.GetString("PasswordReqMoreLower", resourceCulture);
            }
        }
        
        public static string PasswordReqMoreLowerTryDifferent {
            get {
                return ResourceManager.GetString("PasswordReqMoreLowerTryDifferent", resourceCulture);
            }
        }
        
        public static string PasswordReqMoreSpecial {
            get {
                return ResourceManager.GetString("PasswordReqMoreSpecial", resourceCulture);
            }
        }
        
        public static string PasswordReqMoreSpecialTryDifferent {
            get {
                return ResourceManager.GetString("PasswordReqMoreSpecialTryDifferent", resourceCulture);
            }
        }
        
        public static string PasswordReqMoreUpper {
            get {
                return ResourceManager.GetString("PasswordReqMoreUpper", resourceCulture);
            }
        }
        
        public static string PasswordReqMoreUpperTryDifferent {
            get {
                return ResourceManager.GetString("PasswordReqMoreUpperTryDifferent", resourceCulture);
            }
        }
        
        public static string PasswordsDoNotMatchLabel {
            get {
                return ResourceManager.GetString("PasswordsDoNotMatchLabel", resourceCulture);
            }
        }
        
        public static string PasswordsMustMatchText {
            get {
                return ResourceManager.GetString("PasswordsMustMatchText", resourceCulture);
            }
        }
        
        public static string PasswordTooShort {
            get {
                return ResourceManager.GetString("PasswordTooShort", resourceCulture);
            }
        }
        
        public static string PasswordTooShortTryDifferent {
            get {
                return ResourceManager.GetString("PasswordTooShortTryDifferent", resourceCulture);
            }
        }
        
        public static string PasswordTooSimilar {
            get {
                return ResourceManager.GetString("PasswordTooSimilar", resourceCulture);
            }
        }
        
        public static string PasswordTooSimilarTryDifferent {
            get {
                return ResourceManager.GetString("PasswordTooSimilarTryDifferent", resourceCulture);
            }
        }
        
        public static string PathLabel {
            get {
                return ResourceManager.GetString("PathLabel", resourceCulture);
            }
        }
        
        public static string PatternMenuItem {
            get {
                return ResourceManager.GetString("PatternMenuItem", resourceCulture);
            }
        }
        
        public static string PatternStopMenuItem {
            get {
                return ResourceManager.GetString("PatternStopMenuItem", resourceCulture);
            }
        }
        
        public static string PauseEventsCheckbox {
            get {
                return ResourceManager.GetString("PauseEventsCheckbox", resourceCulture);
            }
        }
        
        public static string DranetiaTools_AlreadyRunningDialogMessage {
            get {
                return ResourceManager.GetString("DranetiaTools_AlreadyRunningDialogMessage", resourceCulture);
            }
        }
        
        public static string DranetiaTools_AppTitle {
            get {
                return ResourceManager.GetString("DranetiaTools_AppTitle", resourceCulture);
            }
        }
        
        public static string DranetiaToolsTitle {
            get {
                return ResourceManager.GetString("DranetiaToolsTitle", resourceCulture);
            }
        }
        
        public static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        public static string PendingLabel {
            get {
                return ResourceManager.GetString("PendingLabel", resourceCulture);
            }
        }
        
        public static string PeopleLabel {
            get {
                return ResourceManager.GetString("PeopleLabel", resourceCulture);
            }
        }
        
        public static string PercentSymbol {
            get {
                return ResourceManager.GetString("PercentSymbol", resourceCulture);
            }
        }
        
        public static string PeriodOfValidityLabel {
            get {
                return ResourceManager.GetString("PeriodOfValidityLabel", resourceCulture);
            }
        }
        
        public static string PermissionAssignFailureMessage {
            get {
                return ResourceManager.GetString("PermissionAssignFailureMessage", resourceCulture);
            }
        }
        
        public static string PersonalTagTooltip {
            get {
                return ResourceManager.GetString("PersonalTagTooltip", resourceCulture);
            }
        }
    }
}
