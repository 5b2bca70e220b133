namespace Dranetia.Phoenix.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class PhoenixStrings {

        public static string CannotSaveSharedSystemConfigurationMessage {
            get {
                return ResourceManager.GetString("CannotSaveSharedSystemConfigurationMessage", resourceCulture);
            }
        }
        
        public static string CannotStartExportNoClipsAvailable {
            get {
                return ResourceManager.GetString("CannotStartExportNoClipsAvailable", resourceCulture);
            }
        }
        
        public static string CannotStartExportNoClipsSelected {
            get {
                return ResourceManager.GetString("CannotStartExportNoClipsSelected", resourceCulture);
            }
        }
        
        public static string CannotViewDueToBandwidthLabel {
            get {
                return ResourceManager.GetString("CannotViewDueToBandwidthLabel", resourceCulture);
            }
        }
        
        public static string CantJumpToTheFuture {
            get {
                return ResourceManager.GetString("CantJumpToTheFuture", resourceCulture);
            }
        }
        
        public static string CapitalOR {
            get {
                return ResourceManager.GetString("CapitalOR", resourceCulture);
            }
        }
        
        public static string CascadeWindows {
            get {
                return ResourceManager.GetString("CascadeWindows", resourceCulture);
            }
        }
        
        public static string CategoryLabel {
            get {
                return ResourceManager.GetString("CategoryLabel", resourceCulture);
            }
        }
        
        public static string CeilingContextMenuHeader {
            get {
                return ResourceManager.GetString("CeilingContextMenuHeader", resourceCulture);
            }
        }
        
        public static string CellBorderSettingOriginal {
            get {
                return ResourceManager.GetString("CellBorderSettingOriginal", resourceCulture);
            }
        }
        
        public static string CellBorderSettingThin {
            get {
                return ResourceManager.GetString("CellBorderSettingThin", resourceCulture);
            }
        }
        
        public static string CellCallUpJumpToTimeToolTip {
            get {
                return ResourceManager.GetString("CellCallUpJumpToTimeToolTip", resourceCulture);
            }
        }
        
        public static string CellCallUpPtzNotAvailableToolTip {
            get {
                return ResourceManager.GetString("CellCallUpPtzNotAvailableToolTip", resourceCulture);
            }
        }
        
        public static string CellCallUpTriggerPresetDisabledToolTip {
            get {
                return ResourceManager.GetString("CellCallUpTriggerPresetDisabledToolTip", resourceCulture);
            }
        }
        
        public static string CellCallUpTriggerPresetToolTip {
            get {
                return ResourceManager.GetString("CellCallUpTriggerPresetToolTip", resourceCulture);
            }
        }
        
        public static string CellCalUpCameraCallUpTooltip {
            get {
                return ResourceManager.GetString("CellCalUpCameraCallUpTooltip", resourceCulture);
            }
        }
        
        public static string CellLayoutTooltip {
            get {
                return ResourceManager.GetString("CellLayoutTooltip", resourceCulture);
            }
        }
        
        public static string CenterOnAlarmLabel {
            get {
                return ResourceManager.GetString("CenterOnAlarmLabel", resourceCulture);
            }
        }
        
        public static string CenterOnMap {
            get {
                return ResourceManager.GetString("CenterOnMap", resourceCulture);
            }
        }
        
        public static string CertificateEnableMessage {
            get {
                return ResourceManager.GetString("CertificateEnableMessage", resourceCulture);
            }
        }
        
        public static string CertificateFilterText {
            get {
                return ResourceManager.GetString("CertificateFilterText", resourceCulture);
            }
        }
        
        public static string CertificateWarningText {
            get {
                return ResourceManager.GetString("CertificateWarningText", resourceCulture);
            }
        }
        
        public static string CertificateWarningText2 {
            get {
                return ResourceManager.GetString("CertificateWarningText2", resourceCulture);
            }
        }
        
        public static string CertificateWarningTitle {
            get {
                return ResourceManager.GetString("CertificateWarningTitle", resourceCulture);
            }
        }
        
        public static string CertSNLabel {
            get {
                return ResourceManager.GetString("CertSNLabel", resourceCulture);
            }
        }
        
        public static string ChangeAuthenticationMethodWindowMessage {
            get {
                return ResourceManager.GetString("ChangeAuthenticationMethodWindowMessage", resourceCulture);
            }
        }
        
        public static string ChangeAuthenticationMethodWindowTitle {
            get {
                return ResourceManager.GetString("ChangeAuthenticationMethodWindowTitle", resourceCulture);
            }
        }
        
        public static string ChangeFileNameText {
            get {
                return ResourceManager.GetString("ChangeFileNameText", resourceCulture);
            }
        }
        
        public static string ChangePassword {
            get {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }
        
        public static string ChangePasswordButton {
            get {
                return ResourceManager.GetString("ChangePasswordButton", resourceCulture);
            }
        }
        
        public static string ChangePasswordExpiredInfoLabel {
            get {
                return ResourceManager.GetString("ChangePasswordExpiredInfoLabel", resourceCulture);
            }
        }
        
        public static string ChangePasswordForLabel {
            get {
                return ResourceManager.GetString("ChangePasswordForLabel", resourceCulture);
            }
        }
        
        public static string ChangePasswordHelpText {
            get {
                return ResourceManager.GetString("ChangePasswordHelpText", resourceCulture);
            }
        }
        
        public static string ChangePasswordLabel {
            get {
                return ResourceManager.GetString("ChangePasswordLabel", resourceCulture);
            }
        }
        
        public static string ChangeUserPasswordLabel {
            get {
                return ResourceManager.GetString("ChangeUserPasswordLabel", resourceCulture);
            }
        }
        
        public static string ChangeVxToolboxPasswordMenuItem {
            get {
                return ResourceManager.GetString("ChangeVxToolboxPasswordMenuItem", resourceCulture);
            }
        }
        
        public static string ChangeWorkstationBtn {
            get {
                return ResourceManager.GetString("ChangeWorkstationBtn", resourceCulture);
            }
        }
        
        public static string ChangeWorkstationHeader {
            get {
                return ResourceManager.GetString("ChangeWorkstationHeader", resourceCulture);
            }
        }
        
        public static string ChannelLabel {
            get {
                return ResourceManager.GetString("ChannelLabel", resourceCulture);
            }
        }
        
        public static string ChannelYears {
            get {
                return ResourceManager.GetString("ChannelYears", resourceCulture);
            }
        }
        
        public static string CharactersUsedLabel {
            get {
                return ResourceManager.GetString("CharactersUsedLabel", resourceCulture);
            }
        }
        
        public static string CharLimitFormat {
            get {
                return ResourceManager.GetString("CharLimitFormat", resourceCulture);
            }
        }
        
        public static string CheckCertificateLabel {
            get {
                return ResourceManager.GetString("CheckCertificateLabel", resourceCulture);
            }
        }
        
        public static string ChildOfFolderLabel {
            get {
                return ResourceManager.GetString("ChildOfFolderLabel", resourceCulture);
            }
        }
        
        public static string ChildPermissionAllConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ChildPermissionAllConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string ChildPermissionAllowFewResourcesConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ChildPermissionAllowFewResourcesConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string ChildPermissionAllowMoreResourcesConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ChildPermissionAllowMoreResourcesConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string ChildPermissionExceptSelectedConfirmationMessage {
            get {
                return ResourceManager.GetString("ChildPermissionExceptSelectedConfirmationMessage", resourceCulture);
            }
        }
        
        public static string ChildPermissionSelectedConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ChildPermissionSelectedConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string ChooseDifferentAudioFileButton {
            get {
                return ResourceManager.GetString("ChooseDifferentAudioFileButton", resourceCulture);
            }
        }
        
        public static string ChooseFileButton {
            get {
                return ResourceManager.GetString("ChooseFileButton", resourceCulture);
            }
        }
        
        public static string ChooseLocalDirectoryLabel {
            get {
                return ResourceManager.GetString("ChooseLocalDirectoryLabel", resourceCulture);
            }
        }
        
        public static string ChooseOne {
            get {
                return ResourceManager.GetString("ChooseOne", resourceCulture);
            }
        }
        
        public static string ChooseRoleLabel {
            get {
                return ResourceManager.GetString("ChooseRoleLabel", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string ClearButtonTooltip {
            get {
                return ResourceManager.GetString("ClearButtonTooltip", resourceCulture);
            }
        }
        
        public static string ClearFiltersButtonTooltip {
            get {
                return ResourceManager.GetString("ClearFiltersButtonTooltip", resourceCulture);
            }
        }
        
        public static string ClearImportsTooltip {
            get {
                return ResourceManager.GetString("ClearImportsTooltip", resourceCulture);
            }
        }
        
        public static string ClearSavedFilters {
            get {
                return ResourceManager.GetString("ClearSavedFilters", resourceCulture);
            }
        }
        
        public static string ClearTagsButton {
            get {
                return ResourceManager.GetString("ClearTagsButton", resourceCulture);
            }
        }
        
        public static string ClearTagsConfirmationMessage {
            get {
                return ResourceManager.GetString("ClearTagsConfirmationMessage", resourceCulture);
            }
        }
        
        public static string ClearTagsConfirmationMessageSomeIgnored {
            get {
                return ResourceManager.GetString("ClearTagsConfirmationMessageSomeIgnored", resourceCulture);
            }
        }
        
        public static string ClearTagsFeedbackMessage {
            get {
                return ResourceManager.GetString("ClearTagsFeedbackMessage", resourceCulture);
            }
        }
        
        public static string ClearTagsNoPermissionsMessage {
            get {
                return ResourceManager.GetString("ClearTagsNoPermissionsMessage", resourceCulture);
            }
        }
        
        public static string ClearTimeTableSelectionButton {
            get {
                return ResourceManager.GetString("ClearTimeTableSelectionButton", resourceCulture);
            }
        }
        
        public static string ClientAdmin {
            get {
                return ResourceManager.GetString("ClientAdmin", resourceCulture);
            }
        }
        
        public static string ClipLockRetentionLabel {
            get {
                return ResourceManager.GetString("ClipLockRetentionLabel", resourceCulture);
            }
        }
        
        public static string ClipResolutionDisplayStringFormat {
            get {
                return ResourceManager.GetString("ClipResolutionDisplayStringFormat", resourceCulture);
            }
        }
        
        public static string ClipTimeLabel {
            get {
                return ResourceManager.GetString("ClipTimeLabel", resourceCulture);
            }
        }
        
        public static string ClipTypeLabel {
            get {
                return ResourceManager.GetString("ClipTypeLabel", resourceCulture);
            }
        }
        
        public static string CloseAllStreamsInSelectedTabWarningText {
            get {
                return ResourceManager.GetString("CloseAllStreamsInSelectedTabWarningText", resourceCulture);
            }
        }
        
        public static string CloseAllStreamsInSelectedTabWarningTitle {
            get {
                return ResourceManager.GetString("CloseAllStreamsInSelectedTabWarningTitle", resourceCulture);
            }
        }
        
        public static string CloseAllWindows {
            get {
                return ResourceManager.GetString("CloseAllWindows", resourceCulture);
            }
        }
        
        public static string CloseButton {
            get {
                return ResourceManager.GetString("CloseButton", resourceCulture);
            }
        }
        
        public static string CloseOpenWindowsButtonTitle {
            get {
                return ResourceManager.GetString("CloseOpenWindowsButtonTitle", resourceCulture);
            }
        }
        
        public static string ClosePluginsButtonTooltip {
            get {
                return ResourceManager.GetString("ClosePluginsButtonTooltip", resourceCulture);
            }
        }
        
        public static string ClusterConfigLabel {
            get {
                return ResourceManager.GetString("ClusterConfigLabel", resourceCulture);
            }
        }
        
        public static string ClusterConfigMaxNumberOfNodesModeWarning {
            get {
                return ResourceManager.GetString("ClusterConfigMaxNumberOfNodesModeWarning", resourceCulture);
            }
        }
        
        public static string ClusterConfigMaxNumberOfNodesWarning {
            get {
                return ResourceManager.GetString("ClusterConfigMaxNumberOfNodesWarning", resourceCulture);
            }
        }
        
        public static string ClusterModeExternal {
            get {
                return ResourceManager.GetString("ClusterModeExternal", resourceCulture);
            }
        }
        
        public static string ClusterModeExternalTooltip {
            get {
                return ResourceManager.GetString("ClusterModeExternalTooltip", resourceCulture);
            }
        }
        
        public static string ClusterModeHotStandby {
            get {
                return ResourceManager.GetString("ClusterModeHotStandby", resourceCulture);
            }
        }
        
        public static string ClusterModeHotStandbyTooltip {
            get {
                return ResourceManager.GetString("ClusterModeHotStandbyTooltip", resourceCulture);
            }
        }
        
        public static string ClusterNodeRemovalHelpText {
            get {
                return ResourceManager.GetString("ClusterNodeRemovalHelpText", resourceCulture);
            }
        }
        
        public static string CollabTabCheckbox {
            get {
                return ResourceManager.GetString("CollabTabCheckbox", resourceCulture);
            }
        }
        
        public static string CollabTabSavePrivateCopyDialogText {
            get {
                return ResourceManager.GetString("CollabTabSavePrivateCopyDialogText", resourceCulture);
            }
        }
        
        public static string CollabTabSavePrivateCopyDialogTitle {
            get {
                return ResourceManager.GetString("CollabTabSavePrivateCopyDialogTitle", resourceCulture);
            }
        }
        
        public static string CollabTabTooltip {
            get {
                return ResourceManager.GetString("CollabTabTooltip", resourceCulture);
            }
        }
        
        public static string CollapseAlertsBannerWindowButtonTooltip {
            get {
                return ResourceManager.GetString("CollapseAlertsBannerWindowButtonTooltip", resourceCulture);
            }
        }
        
        public static string CollapseAllDataSourceFoldersTooltip {
            get {
                return ResourceManager.GetString("CollapseAllDataSourceFoldersTooltip", resourceCulture);
            }
        }
        
        public static string CollapseAllLabel {
            get {
                return ResourceManager.GetString("CollapseAllLabel", resourceCulture);
            }
        }
        
        public static string CollapseDateTimePanelButton {
            get {
                return ResourceManager.GetString("CollapseDateTimePanelButton", resourceCulture);
            }
        }
        
        public static string CommandCompletedMessage {
            get {
                return ResourceManager.GetString("CommandCompletedMessage", resourceCulture);
            }
        }
        
        public static string CommandFailedDialogTitle {
            get {
                return ResourceManager.GetString("CommandFailedDialogTitle", resourceCulture);
            }
        }
        
        public static string CommandFailedMessage {
            get {
                return ResourceManager.GetString("CommandFailedMessage", resourceCulture);
            }
        }
        
        public static string CommandFailedPartiallyTitle {
            get {
                return ResourceManager.GetString("CommandFailedPartiallyTitle", resourceCulture);
            }
        }
        
        public static string CommandFailedSubHeader {
            get {
                return ResourceManager.GetString("CommandFailedSubHeader", resourceCulture);
            }
        }
        
        public static string CommandFailureMessage {
            get {
                return ResourceManager.GetString("CommandFailureMessage", resourceCulture);
            }
        }
        
        public static string CommandFailureTitle {
            get {
                return ResourceManager.GetString("CommandFailureTitle", resourceCulture);
            }
        }
        
        public static string CommandPartiallyFailedSubHeader {
            get {
                return ResourceManager.GetString("CommandPartiallyFailedSubHeader", resourceCulture);
            }
        }
        
        public static string CommandPartiallySucceededSubHeader {
            get {
                return ResourceManager.GetString("CommandPartiallySucceededSubHeader", resourceCulture);
            }
        }
        
        public static string CommandUnSupportedSubHeader {
            get {
                return ResourceManager.GetString("CommandUnSupportedSubHeader", resourceCulture);
            }
        }
        
        public static string CommissionDecommissionButtonTooltip {
            get {
                return ResourceManager.GetString("CommissionDecommissionButtonTooltip", resourceCulture);
            }
        }
        
        public static string CommissionDeviceInValidValueErrorMessage {
            get {
                return ResourceManager.GetString("CommissionDeviceInValidValueErrorMessage", resourceCulture);
            }
        }
        
        public static string CommissionDeviceLicenseCountExceededErrorMessage {
            get {
                return ResourceManager.GetString("CommissionDeviceLicenseCountExceededErrorMessage", resourceCulture);
            }
        }
        
        public static string CommissionDeviceNoLicenseErrorMessage {
            get {
                return ResourceManager.GetString("CommissionDeviceNoLicenseErrorMessage", resourceCulture);
            }
        }
        
        public static string CommissionDevicesNoLicenseErrorMessage {
            get {
                return ResourceManager.GetString("CommissionDevicesNoLicenseErrorMessage", resourceCulture);
            }
        }
        
        public static string CommissionDevicesNotAddedSkippedMessage {
            get {
                return ResourceManager.GetString("CommissionDevicesNotAddedSkippedMessage", resourceCulture);
            }
        }
        
        public static string CommissionDevicesToVxSystemErrorMessage {
            get {
                return ResourceManager.GetString("CommissionDevicesToVxSystemErrorMessage", resourceCulture);
            }
        }
        
        public static string CommissionDevicesUnavailable {
            get {
                return ResourceManager.GetString("CommissionDevicesUnavailable", resourceCulture);
            }
        }
        
        public static string CommissionDeviceToVxSystemErrorMessage {
            get {
                return ResourceManager.GetString("CommissionDeviceToVxSystemErrorMessage", resourceCulture);
            }
        }
        
        public static string CommissionDeviceUnavailable {
            get {
                return ResourceManager.GetString("CommissionDeviceUnavailable", resourceCulture);
            }
        }
        
        public static string CommissionedLabel {
            get {
                return ResourceManager.GetString("CommissionedLabel", resourceCulture);
            }
        }
        
        public static string CommissionErrorDialogTitle {
            get {
                return ResourceManager.GetString("CommissionErrorDialogTitle", resourceCulture);
            }
        }
        
        public static string CommissionLabel {
            get {
                return ResourceManager.GetString("CommissionLabel", resourceCulture);
            }
        }
        
        public static string CommissionMenuItemToolTip {
            get {
                return ResourceManager.GetString("CommissionMenuItemToolTip", resourceCulture);
            }
        }
        
        public static string CommissionNoValidDevicesMessage {
            get {
                return ResourceManager.GetString("CommissionNoValidDevicesMessage", resourceCulture);
            }
        }
        
        public static string CommissionPermissionDeniedMesssage {
            get {
                return ResourceManager.GetString("CommissionPermissionDeniedMesssage", resourceCulture);
            }
        }
        
        public static string CommissionSerenityErrorDialogTitle {
            get {
                return ResourceManager.GetString("CommissionSerenityErrorDialogTitle", resourceCulture);
            }
        }
        
        public static string CommissionSerenityErrorMessage {
            get {
                return ResourceManager.GetString("CommissionSerenityErrorMessage", resourceCulture);
            }
        }
        
        public static string CommissionToApplyLicenseText {
            get {
                return ResourceManager.GetString("CommissionToApplyLicenseText", resourceCulture);
            }
        }
        
        public static string CommissionTooltip {
            get {
                return ResourceManager.GetString("CommissionTooltip", resourceCulture);
            }
        }
        
        public static string CommissionUnauthorizedDevicesMessage {
            get {
                return ResourceManager.GetString("CommissionUnauthorizedDevicesMessage", resourceCulture);
            }
        }
        
        public static string CommonNameLabel {
            get {
                return ResourceManager.GetString("CommonNameLabel", resourceCulture);
            }
        }
        
        public static string CompanyNameLabel {
            get {
                return ResourceManager.GetString("CompanyNameLabel", resourceCulture);
            }
        }
        
        public static string Concat2StringsByUnderScore {
            get {
                return ResourceManager.GetString("Concat2StringsByUnderScore", resourceCulture);
            }
        }
        
        public static string ConfigNotCompleteConfirmExitMessage {
            get {
                return ResourceManager.GetString("ConfigNotCompleteConfirmExitMessage", resourceCulture);
            }
        }
        
        public static string ConfigNotCompletedMessage {
            get {
                return ResourceManager.GetString("ConfigNotCompletedMessage", resourceCulture);
            }
        }
        
        public static string ConfigShowPriorFieldValues {
            get {
                return ResourceManager.GetString("ConfigShowPriorFieldValues", resourceCulture);
            }
        }
        
        public static string ConfigShowPriorFieldValuesTooltip {
            get {
                return ResourceManager.GetString("ConfigShowPriorFieldValuesTooltip", resourceCulture);
            }
        }
        
        public static string ConfigTabSubHeaderAggregation {
            get {
                return ResourceManager.GetString("ConfigTabSubHeaderAggregation", resourceCulture);
            }
        }
        
        public static string ConfigTabSubHeaderBackup {
            get {
                return ResourceManager.GetString("ConfigTabSubHeaderBackup", resourceCulture);
            }
        }
        
        public static string ConfigTabSubHeaderGeneralSettings {
            get {
                return ResourceManager.GetString("ConfigTabSubHeaderGeneralSettings", resourceCulture);
            }
        }
        
        public static string ConfigTabSubHeaderLdap {
            get {
                return ResourceManager.GetString("ConfigTabSubHeaderLdap", resourceCulture);
            }
        }
        
        public static string ConfigTabSubHeaderSms {
            get {
                return ResourceManager.GetString("ConfigTabSubHeaderSms", resourceCulture);
            }
        }
        
        public static string ConfigTabSubHeaderSmtp {
            get {
                return ResourceManager.GetString("ConfigTabSubHeaderSmtp", resourceCulture);
            }
        }
        
        public static string ConfigurationFileSaveFailedMessage {
            get {
                return ResourceManager.GetString("ConfigurationFileSaveFailedMessage", resourceCulture);
            }
        }
        
        public static string ConfigurationInstructions {
            get {
                return ResourceManager.GetString("ConfigurationInstructions", resourceCulture);
            }
        }
        
        public static string ConfigurationRequired {
            get {
                return ResourceManager.GetString("ConfigurationRequired", resourceCulture);
            }
        }
        
        public static string ConfigurationRequiredWindowMessage {
            get {
                return ResourceManager.GetString("ConfigurationRequiredWindowMessage", resourceCulture);
            }
        }
        
        public static string ConfigurationRequiredWindowTitle {
            get {
                return ResourceManager.GetString("ConfigurationRequiredWindowTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationTitleLabel {
            get {
                return ResourceManager.GetString("ConfigurationTitleLabel", resourceCulture);
            }
        }
        
        public static string ConfigureButton {
            get {
                return ResourceManager.GetString("ConfigureButton", resourceCulture);
            }
        }
        
        public static string ConfigureLater {
            get {
                return ResourceManager.GetString("ConfigureLater", resourceCulture);
            }
        }
        
        public static string ConfigureMonitorsButtonText {
            get {
                return ResourceManager.GetString("ConfigureMonitorsButtonText", resourceCulture);
            }
        }
        
        public static string ConfigureMonitorsHeader {
            get {
                return ResourceManager.GetString("ConfigureMonitorsHeader", resourceCulture);
            }
        }
        
        public static string ConfigureSiteConnectionTitle {
            get {
                return ResourceManager.GetString("ConfigureSiteConnectionTitle", resourceCulture);
            }
        }
        
        public static string ConfigureSiteCustomFieldHelpText {
            get {
                return ResourceManager.GetString("ConfigureSiteCustomFieldHelpText", resourceCulture);
            }
        }
        
        public static string ConfigureSiteCustomFieldLabel {
            get {
                return ResourceManager.GetString("ConfigureSiteCustomFieldLabel", resourceCulture);
            }
        }
        
        public static string ConfigureSiteNotesLabel {
            get {
                return ResourceManager.GetString("ConfigureSiteNotesLabel", resourceCulture);
            }
        }
        
        public static string ConfigureSiteServerSectionTitle {
            get {
                return ResourceManager.GetString("ConfigureSiteServerSectionTitle", resourceCulture);
            }
        }
        
        public static string ConfigureWorkstationLoginOptionText {
            get {
                return ResourceManager.GetString("ConfigureWorkstationLoginOptionText", resourceCulture);
            }
        }
        
        public static string ConfigValueNotSetLabel {
            get {
                return ResourceManager.GetString("ConfigValueNotSetLabel", resourceCulture);
            }
        }
        
        public static string ConfirmationWindowTitle {
            get {
                return ResourceManager.GetString("ConfirmationWindowTitle", resourceCulture);
            }
        }
        
        public static string ConfirmNewPassword {
            get {
                return ResourceManager.GetString("ConfirmNewPassword", resourceCulture);
            }
        }
        
        public static string ConfirmNewPasswordWithColonLabel {
            get {
                return ResourceManager.GetString("ConfirmNewPasswordWithColonLabel", resourceCulture);
            }
        }
        
        public static string ConfirmPassword {
            get {
                return ResourceManager.GetString("ConfirmPassword", resourceCulture);
            }
        }
        
        public static string ConnectingToDecoders {
            get {
                return ResourceManager.GetString("ConnectingToDecoders", resourceCulture);
            }
        }
        
        public static string ConnectionAdvancedOptionsDisabledTooltip {
            get {
                return ResourceManager.GetString("ConnectionAdvancedOptionsDisabledTooltip", resourceCulture);
            }
        }
        
        public static string ConnectionDisabledLabel {
            get {
                return ResourceManager.GetString("ConnectionDisabledLabel", resourceCulture);
            }
        }
        
        public static string ConnectionErrorWarningLabel {
            get {
                return ResourceManager.GetString("ConnectionErrorWarningLabel", resourceCulture);
            }
        }
        
        public static string ConnectionFailedMessage {
            get {
                return ResourceManager.GetString("ConnectionFailedMessage", resourceCulture);
            }
        }
        
        public static string ConnectionFailedText {
            get {
                return ResourceManager.GetString("ConnectionFailedText", resourceCulture);
            }
        }
        
        public static string ConnectionFailedTitle {
            get {
                return ResourceManager.GetString("ConnectionFailedTitle", resourceCulture);
            }
        }
        
        public static string ConnectionFailedTooltip {
            get {
                return ResourceManager.GetString("ConnectionFailedTooltip", resourceCulture);
            }
        }
        
        public static string ConnectionLostDialogText {
            get {
                return ResourceManager.GetString("ConnectionLostDialogText", resourceCulture);
            }
        }
        
        public static string ConnectionLostDialogTitle {
            get {
                return ResourceManager.GetString("ConnectionLostDialogTitle", resourceCulture);
            }
        }
        
        public static string ConnectionLostMSADialogPleaseTryAgainText {
            get {
                return ResourceManager.GetString("ConnectionLostMSADialogPleaseTryAgainText", resourceCulture);
            }
        }
        
        public static string ConnectionLostMSADialogText {
            get {
                return ResourceManager.GetString("ConnectionLostMSADialogText", resourceCulture);
            }
        }
        
        public static string ConnectionReestalishedDialogMSAText {
            get {
                return ResourceManager.GetString("ConnectionReestalishedDialogMSAText", resourceCulture);
            }
        }
        
        public static string ConnectionReestalishedDialogText {
            get {
                return ResourceManager.GetString("ConnectionReestalishedDialogText", resourceCulture);
            }
        }
        
        public static string ConnectionReestalishedDialogTitle {
            get {
                return ResourceManager.GetString("ConnectionReestalishedDialogTitle", resourceCulture);
            }
        }
        
        public static string ConnectionSpeedDetailText {
            get {
                return ResourceManager.GetString("ConnectionSpeedDetailText", resourceCulture);
            }
        }
        
        public static string ConnectionSpeedHeaderText {
            get {
                return ResourceManager.GetString("ConnectionSpeedHeaderText", resourceCulture);
            }
        }
        
        public static string ConnectionStatus {
            get {
                return ResourceManager.GetString("ConnectionStatus", resourceCulture);
            }
        }
        
        public static string ConnectionStatusInfoText {
            get {
                return ResourceManager.GetString("ConnectionStatusInfoText", resourceCulture);
            }
        }
        
        public static string ConnectionSuccessfulText {
            get {
                return ResourceManager.GetString("ConnectionSuccessfulText", resourceCulture);
            }
        }
        
        public static string ConnectionTestFailedDialogMessage {
            get {
                return ResourceManager.GetString("ConnectionTestFailedDialogMessage", resourceCulture);
            }
        }
        
        public static string ConnectionTestFailedDialogTitle {
            get {
                return ResourceManager.GetString("ConnectionTestFailedDialogTitle", resourceCulture);
            }
        }
        
        public static string ConnectionTestFailedTitle {
            get {
                return ResourceManager.GetString("ConnectionTestFailedTitle", resourceCulture);
            }
        }
        
        public static string ConnectionTestNtpFailedMessage {
            get {
                return ResourceManager.GetString("ConnectionTestNtpFailedMessage", resourceCulture);
            }
        }
        
        public static string ConnectionTestServerFailedMessage {
            get {
                return ResourceManager.GetString("ConnectionTestServerFailedMessage", resourceCulture);
            }
        }
        
        public static string ConnectionTestSuccessfulDialogTitle {
            get {
                return ResourceManager.GetString("ConnectionTestSuccessfulDialogTitle", resourceCulture);
            }
        }
        
        public static string ConnectionType {
            get {
                return ResourceManager.GetString("ConnectionType", resourceCulture);
            }
        }
        
        public static string ConnectText {
            get {
                return ResourceManager.GetString("ConnectText", resourceCulture);
            }
        }
        
        public static string ConstantsDiscoveryMethodDISCOVER_BY_IP_OR_HOSTNAMEText {
            get {
                return ResourceManager.GetString("ConstantsDiscoveryMethodDISCOVER_BY_IP_OR_HOSTNAMEText", resourceCulture);
            }
        }
        
        public static string ConstantsDiscoveryMethodDISCOVER_BY_IP_RANGEText {
            get {
                return ResourceManager.GetString("ConstantsDiscoveryMethodDISCOVER_BY_IP_RANGEText", resourceCulture);
            }
        }
        
        public static string ConstantsDiscoveryMethodQUICK_DISCOVERYText {
            get {
                return ResourceManager.GetString("ConstantsDiscoveryMethodQUICK_DISCOVERYText", resourceCulture);
            }
        }
        
        public static string ContactAdministratorMessage {
            get {
                return ResourceManager.GetString("ContactAdministratorMessage", resourceCulture);
            }
        }
        
        public static string ContactingVxElevateAccountLabel {
            get {
                return ResourceManager.GetString("ContactingVxElevateAccountLabel", resourceCulture);
            }
        }
        
        public static string ContentHeader {
            get {
                return ResourceManager.GetString("ContentHeader", resourceCulture);
            }
        }
        
        public static string ContentPluginsHeader {
            get {
                return ResourceManager.GetString("ContentPluginsHeader", resourceCulture);
            }
        }
        
        public static string ContentTooltip {
            get {
                return ResourceManager.GetString("ContentTooltip", resourceCulture);
            }
        }
        
        public static string ContinueButton {
            get {
                return ResourceManager.GetString("ContinueButton", resourceCulture);
            }
        }
        
        public static string ContinueConnectingText {
            get {
                return ResourceManager.GetString("ContinueConnectingText", resourceCulture);
            }
        }
        
        public static string ContinuousDetectionTimeoutLabel {
            get {
                return ResourceManager.GetString("ContinuousDetectionTimeoutLabel", resourceCulture);
            }
        }
        
        public static string ContinuousLabel {
            get {
                return ResourceManager.GetString("ContinuousLabel", resourceCulture);
            }
        }
        
        public static string ContinuousRecordingLabel {
            get {
                return ResourceManager.GetString("ContinuousRecordingLabel", resourceCulture);
            }
        }
        
        public static string ContinuousRecordingTriggerTooltip {
            get {
                return ResourceManager.GetString("ContinuousRecordingTriggerTooltip", resourceCulture);
            }
        }
        
        public static string ConversionFailedDesc {
            get {
                return ResourceManager.GetString("ConversionFailedDesc", resourceCulture);
            }
        }
        
        public static string ConversionFailedLabel {
            get {
                return ResourceManager.GetString("ConversionFailedLabel", resourceCulture);
            }
        }
    }
}
