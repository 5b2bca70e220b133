namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string AddRoleTooltip {
            get {
                return ResourceManager.GetString("AddRoleTooltip", resourceCulture);
            }
        }
        
        public static string AddRoleWindowHeader {
            get {
                return ResourceManager.GetString("AddRoleWindowHeader", resourceCulture);
            }
        }
        
        public static string AddRoleWindowTitle {
            get {
                return ResourceManager.GetString("AddRoleWindowTitle", resourceCulture);
            }
        }
        
        public static string AddScheduleTriggerDisableTooltip {
            get {
                return ResourceManager.GetString("AddScheduleTriggerDisableTooltip", resourceCulture);
            }
        }
        
        public static string AddSiteTooltip {
            get {
                return ResourceManager.GetString("AddSiteTooltip", resourceCulture);
            }
        }
        
        public static string AddSystemConnectionTooltip {
            get {
                return ResourceManager.GetString("AddSystemConnectionTooltip", resourceCulture);
            }
        }
        
        public static string AddSystemLabel {
            get {
                return ResourceManager.GetString("AddSystemLabel", resourceCulture);
            }
        }
        
        public static string AddTagsFilterTooltip {
            get {
                return ResourceManager.GetString("AddTagsFilterTooltip", resourceCulture);
            }
        }
        
        public static string AddTimeTableDisabledTooltip {
            get {
                return ResourceManager.GetString("AddTimeTableDisabledTooltip", resourceCulture);
            }
        }
        
        public static string AddTimeTableTooltip {
            get {
                return ResourceManager.GetString("AddTimeTableTooltip", resourceCulture);
            }
        }
        
        public static string AddToDefaultStorageContextMenu {
            get {
                return ResourceManager.GetString("AddToDefaultStorageContextMenu", resourceCulture);
            }
        }
        
        public static string AddTriggerMaximumErrorWindowMessage {
            get {
                return ResourceManager.GetString("AddTriggerMaximumErrorWindowMessage", resourceCulture);
            }
        }
        
        public static string AddTriggerMaximumErrorWindowTitle {
            get {
                return ResourceManager.GetString("AddTriggerMaximumErrorWindowTitle", resourceCulture);
            }
        }
        
        public static string AddTrimmedClipLabel {
            get {
                return ResourceManager.GetString("AddTrimmedClipLabel", resourceCulture);
            }
        }
        
        public static string AddURILabel {
            get {
                return ResourceManager.GetString("AddURILabel", resourceCulture);
            }
        }
        
        public static string AddUserDisabledTooltip {
            get {
                return ResourceManager.GetString("AddUserDisabledTooltip", resourceCulture);
            }
        }
        
        public static string AddUserRestrictedUserError {
            get {
                return ResourceManager.GetString("AddUserRestrictedUserError", resourceCulture);
            }
        }
        
        public static string AddUserRoleAssignFailedMessage {
            get {
                return ResourceManager.GetString("AddUserRoleAssignFailedMessage", resourceCulture);
            }
        }
        
        public static string AddUserRoleAssignFailedTitle {
            get {
                return ResourceManager.GetString("AddUserRoleAssignFailedTitle", resourceCulture);
            }
        }
        
        public static string AddVideoAssociationsMenuItem {
            get {
                return ResourceManager.GetString("AddVideoAssociationsMenuItem", resourceCulture);
            }
        }
        
        public static string AddVideoAssociationsViewHeader {
            get {
                return ResourceManager.GetString("AddVideoAssociationsViewHeader", resourceCulture);
            }
        }
        
        public static string AddVxSiteLabel {
            get {
                return ResourceManager.GetString("AddVxSiteLabel", resourceCulture);
            }
        }
        
        public static string AddWorldMapDialogHeader {
            get {
                return ResourceManager.GetString("AddWorldMapDialogHeader", resourceCulture);
            }
        }
        
        public static string AdministratorAccountTitleLabel {
            get {
                return ResourceManager.GetString("AdministratorAccountTitleLabel", resourceCulture);
            }
        }
        
        public static string AdministratorAccountTitleLabelTooltip {
            get {
                return ResourceManager.GetString("AdministratorAccountTitleLabelTooltip", resourceCulture);
            }
        }
        
        public static string AdminLabel {
            get {
                return ResourceManager.GetString("AdminLabel", resourceCulture);
            }
        }
        
        public static string AdminLoginTitle {
            get {
                return ResourceManager.GetString("AdminLoginTitle", resourceCulture);
            }
        }
        
        public static string AdminPasswordChangingLabel {
            get {
                return ResourceManager.GetString("AdminPasswordChangingLabel", resourceCulture);
            }
        }
        
        public static string AdminPasswordUpdateFailedDialogTitle {
            get {
                return ResourceManager.GetString("AdminPasswordUpdateFailedDialogTitle", resourceCulture);
            }
        }
        
        public static string AdminPasswordUpdateFailedMessage {
            get {
                return ResourceManager.GetString("AdminPasswordUpdateFailedMessage", resourceCulture);
            }
        }
        
        public static string AdminUserNameLabel {
            get {
                return ResourceManager.GetString("AdminUserNameLabel", resourceCulture);
            }
        }
        
        public static string Advanced {
            get {
                return ResourceManager.GetString("Advanced", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticOverlaysContextMenuHeader {
            get {
                return ResourceManager.GetString("AdvancedAnalyticOverlaysContextMenuHeader", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsCreatePresetFailedMessage {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsCreatePresetFailedMessage", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsCreatePresetFailedTitle {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsCreatePresetFailedTitle", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsErrorLoadingPresetsMessage {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsErrorLoadingPresetsMessage", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsErrorLoadingPresetsTitle {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsErrorLoadingPresetsTitle", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsMinConfidenceInfoTooltip {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsMinConfidenceInfoTooltip", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsMinConfidenceLabel {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsMinConfidenceLabel", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsNoPresetsLabel {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsNoPresetsLabel", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsNoPresetsOptionLabel {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsNoPresetsOptionLabel", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsNoPresetsTooltip {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsNoPresetsTooltip", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsOpenPresetsOnCameraLabel {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsOpenPresetsOnCameraLabel", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsPrefsLabel {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsPrefsLabel", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsPresetSelectionNeededTooltip {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsPresetSelectionNeededTooltip", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsRefreshPTZPresetsMessage {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsRefreshPTZPresetsMessage", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticsRefreshPTZPresetsTitle {
            get {
                return ResourceManager.GetString("AdvancedAnalyticsRefreshPTZPresetsTitle", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticTrialLicenseActivated {
            get {
                return ResourceManager.GetString("AdvancedAnalyticTrialLicenseActivated", resourceCulture);
            }
        }
        
        public static string AdvancedAnalyticTrialLicenseNotActivated {
            get {
                return ResourceManager.GetString("AdvancedAnalyticTrialLicenseNotActivated", resourceCulture);
            }
        }
        
        public static string AdvancedDatabaseConfig {
            get {
                return ResourceManager.GetString("AdvancedDatabaseConfig", resourceCulture);
            }
        }
        
        public static string AdvancedDatabaseConfigTooltip {
            get {
                return ResourceManager.GetString("AdvancedDatabaseConfigTooltip", resourceCulture);
            }
        }
        
        public static string AdvancedDiscoveryButton {
            get {
                return ResourceManager.GetString("AdvancedDiscoveryButton", resourceCulture);
            }
        }
        
        public static string AdvancedOptionsLabel {
            get {
                return ResourceManager.GetString("AdvancedOptionsLabel", resourceCulture);
            }
        }
        
        public static string AdvancedRecorderOptionsLabel {
            get {
                return ResourceManager.GetString("AdvancedRecorderOptionsLabel", resourceCulture);
            }
        }
        
        public static string AdvancedRecorderOptionsMaximumBitrate {
            get {
                return ResourceManager.GetString("AdvancedRecorderOptionsMaximumBitrate", resourceCulture);
            }
        }
        
        public static string AdvancedRecorderOptionsMaximumBitrateInfo {
            get {
                return ResourceManager.GetString("AdvancedRecorderOptionsMaximumBitrateInfo", resourceCulture);
            }
        }
        
        public static string After {
            get {
                return ResourceManager.GetString("After", resourceCulture);
            }
        }
        
        public static string AfterActivationLabel {
            get {
                return ResourceManager.GetString("AfterActivationLabel", resourceCulture);
            }
        }
        
        public static string AfterEventLabel {
            get {
                return ResourceManager.GetString("AfterEventLabel", resourceCulture);
            }
        }
        
        public static string AfterRecordingInfoTip {
            get {
                return ResourceManager.GetString("AfterRecordingInfoTip", resourceCulture);
            }
        }
        
        public static string AfterRecordingOptionLabel {
            get {
                return ResourceManager.GetString("AfterRecordingOptionLabel", resourceCulture);
            }
        }
        
        public static string AggregatedSystemsInfo {
            get {
                return ResourceManager.GetString("AggregatedSystemsInfo", resourceCulture);
            }
        }
        
        public static string AggregatedSystemsTitle {
            get {
                return ResourceManager.GetString("AggregatedSystemsTitle", resourceCulture);
            }
        }
        
        public static string AggregatedText {
            get {
                return ResourceManager.GetString("AggregatedText", resourceCulture);
            }
        }
        
        public static string AggregationAddSystemButtonText {
            get {
                return ResourceManager.GetString("AggregationAddSystemButtonText", resourceCulture);
            }
        }
        
        public static string AggregationAllowMulticastLabel {
            get {
                return ResourceManager.GetString("AggregationAllowMulticastLabel", resourceCulture);
            }
        }
        
        public static string AggregationAllowRTSPLabel {
            get {
                return ResourceManager.GetString("AggregationAllowRTSPLabel", resourceCulture);
            }
        }
        
        public static string AggregationAllowUDPLabel {
            get {
                return ResourceManager.GetString("AggregationAllowUDPLabel", resourceCulture);
            }
        }
        
        public static string AggregationBandwidthLabel {
            get {
                return ResourceManager.GetString("AggregationBandwidthLabel", resourceCulture);
            }
        }
        
        public static string AggregationBandwidthTooltip {
            get {
                return ResourceManager.GetString("AggregationBandwidthTooltip", resourceCulture);
            }
        }
        
        public static string AggregationConnectionTypeLabel {
            get {
                return ResourceManager.GetString("AggregationConnectionTypeLabel", resourceCulture);
            }
        }
        
        public static string AggregationConnectionTypeTooltip {
            get {
                return ResourceManager.GetString("AggregationConnectionTypeTooltip", resourceCulture);
            }
        }
        
        public static string AggregationDefaultPortLabel {
            get {
                return ResourceManager.GetString("AggregationDefaultPortLabel", resourceCulture);
            }
        }
        
        public static string AggregationGridColumnBandwidth {
            get {
                return ResourceManager.GetString("AggregationGridColumnBandwidth", resourceCulture);
            }
        }
        
        public static string AggregationGridColumnHost {
            get {
                return ResourceManager.GetString("AggregationGridColumnHost", resourceCulture);
            }
        }
        
        public static string AggregationGridColumnName {
            get {
                return ResourceManager.GetString("AggregationGridColumnName", resourceCulture);
            }
        }
        
        public static string AggregationPasswordInfoLabel {
            get {
                return ResourceManager.GetString("AggregationPasswordInfoLabel", resourceCulture);
            }
        }
        
        public static string AggregationPasswordLabel {
            get {
                return ResourceManager.GetString("AggregationPasswordLabel", resourceCulture);
            }
        }
        
        public static string AggregationPortLabel {
            get {
                return ResourceManager.GetString("AggregationPortLabel", resourceCulture);
            }
        }
        
        public static string AggregationSaveButtonText {
            get {
                return ResourceManager.GetString("AggregationSaveButtonText", resourceCulture);
            }
        }
        
        public static string AggregationServerAddressLabel {
            get {
                return ResourceManager.GetString("AggregationServerAddressLabel", resourceCulture);
            }
        }
        
        public static string AggregationServerNameLabel {
            get {
                return ResourceManager.GetString("AggregationServerNameLabel", resourceCulture);
            }
        }
        
        public static string AggregationTestConnectionButtonText {
            get {
                return ResourceManager.GetString("AggregationTestConnectionButtonText", resourceCulture);
            }
        }
        
        public static string AggregationUserNameLabel {
            get {
                return ResourceManager.GetString("AggregationUserNameLabel", resourceCulture);
            }
        }
        
        public static string AggregationUsernameTooltip {
            get {
                return ResourceManager.GetString("AggregationUsernameTooltip", resourceCulture);
            }
        }
        
        public static string AlarmBannerTitle {
            get {
                return ResourceManager.GetString("AlarmBannerTitle", resourceCulture);
            }
        }
        
        public static string AlarmLabel {
            get {
                return ResourceManager.GetString("AlarmLabel", resourceCulture);
            }
        }
        
        public static string AlarmsAndRelaysViewItem {
            get {
                return ResourceManager.GetString("AlarmsAndRelaysViewItem", resourceCulture);
            }
        }
        
        public static string AlarmSequenceAutoCloseInfoText {
            get {
                return ResourceManager.GetString("AlarmSequenceAutoCloseInfoText", resourceCulture);
            }
        }
        
        public static string AlarmSequenceAutoCloseLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceAutoCloseLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceAutoCloseMinutesLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceAutoCloseMinutesLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceAutoCloseOffLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceAutoCloseOffLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceAutoCloseSecondsLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceAutoCloseSecondsLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceAutoCloseTimerBasedLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceAutoCloseTimerBasedLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceCamerasAllLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceCamerasAllLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceCamerasLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceCamerasLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceCamerasSelectedLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceCamerasSelectedLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceDwellTimeLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceDwellTimeLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceEventsAllInfoText {
            get {
                return ResourceManager.GetString("AlarmSequenceEventsAllInfoText", resourceCulture);
            }
        }
        
        public static string AlarmSequenceEventsAllLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceEventsAllLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceEventsLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceEventsLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceEventsSelectedLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceEventsSelectedLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceNoEventsSelectedLabel {
            get {
                return ResourceManager.GetString("AlarmSequenceNoEventsSelectedLabel", resourceCulture);
            }
        }
        
        public static string AlarmSequenceTabIconTooltip {
            get {
                return ResourceManager.GetString("AlarmSequenceTabIconTooltip", resourceCulture);
            }
        }
        
        public static string AlarmsLabel {
            get {
                return ResourceManager.GetString("AlarmsLabel", resourceCulture);
            }
        }
        
        public static string AlertAcknowledgeButton {
            get {
                return ResourceManager.GetString("AlertAcknowledgeButton", resourceCulture);
            }
        }
        
        public static string AlertCountLabelMaxExceeded {
            get {
                return ResourceManager.GetString("AlertCountLabelMaxExceeded", resourceCulture);
            }
        }
        
        public static string AlertCountLabelPlural {
            get {
                return ResourceManager.GetString("AlertCountLabelPlural", resourceCulture);
            }
        }
        
        public static string AlertCountLabelSingle {
            get {
                return ResourceManager.GetString("AlertCountLabelSingle", resourceCulture);
            }
        }
        
        public static string AlertIconMaxedCountLabel {
            get {
                return ResourceManager.GetString("AlertIconMaxedCountLabel", resourceCulture);
            }
        }
        
        public static string AlertNotificationsTooltip {
            get {
                return ResourceManager.GetString("AlertNotificationsTooltip", resourceCulture);
            }
        }
        
        public static string AlertSnoozeButton {
            get {
                return ResourceManager.GetString("AlertSnoozeButton", resourceCulture);
            }
        }
        
        public static string AlertSuppressButton {
            get {
                return ResourceManager.GetString("AlertSuppressButton", resourceCulture);
            }
        }
        
        public static string AlertUnsuppressButton {
            get {
                return ResourceManager.GetString("AlertUnsuppressButton", resourceCulture);
            }
        }
        
        public static string AliasHint {
            get {
                return ResourceManager.GetString("AliasHint", resourceCulture);
            }
        }
        
        public static string AliasInputLabel {
            get {
                return ResourceManager.GetString("AliasInputLabel", resourceCulture);
            }
        }
        
        public static string AliasLabel {
            get {
                return ResourceManager.GetString("AliasLabel", resourceCulture);
            }
        }
        
        public static string AllDataSourcesLabel {
            get {
                return ResourceManager.GetString("AllDataSourcesLabel", resourceCulture);
            }
        }
        
        public static string AllEventsLabel {
            get {
                return ResourceManager.GetString("AllEventsLabel", resourceCulture);
            }
        }
        
        public static string AllFilesFilter {
            get {
                return ResourceManager.GetString("AllFilesFilter", resourceCulture);
            }
        }
        
        public static string AllFilterText {
            get {
                return ResourceManager.GetString("AllFilterText", resourceCulture);
            }
        }
        
        public static string AllItemsTaggedWithLabel {
            get {
                return ResourceManager.GetString("AllItemsTaggedWithLabel", resourceCulture);
            }
        }
        
        public static string AllowAllPermissionslabel {
            get {
                return ResourceManager.GetString("AllowAllPermissionslabel", resourceCulture);
            }
        }
        
        public static string AllowAllResources {
            get {
                return ResourceManager.GetString("AllowAllResources", resourceCulture);
            }
        }
        
        public static string AllowedResourceCountColumnHeader {
            get {
                return ResourceManager.GetString("AllowedResourceCountColumnHeader", resourceCulture);
            }
        }
        
        public static string AllowedResourcesColumnHeader {
            get {
                return ResourceManager.GetString("AllowedResourcesColumnHeader", resourceCulture);
            }
        }
        
        public static string AllowMulticastText {
            get {
                return ResourceManager.GetString("AllowMulticastText", resourceCulture);
            }
        }
        
        public static string AllowResourcesMatchParentLabel {
            get {
                return ResourceManager.GetString("AllowResourcesMatchParentLabel", resourceCulture);
            }
        }
        
        public static string AllowRtspRtpText {
            get {
                return ResourceManager.GetString("AllowRtspRtpText", resourceCulture);
            }
        }
        
        public static string AllowSelectedPerrmissionsLabel {
            get {
                return ResourceManager.GetString("AllowSelectedPerrmissionsLabel", resourceCulture);
            }
        }
        
        public static string AllowSnoozeLabel {
            get {
                return ResourceManager.GetString("AllowSnoozeLabel", resourceCulture);
            }
        }
        
        public static string AllowUdpText {
            get {
                return ResourceManager.GetString("AllowUdpText", resourceCulture);
            }
        }
        
        public static string AllowUserAggregationToolTip {
            get {
                return ResourceManager.GetString("AllowUserAggregationToolTip", resourceCulture);
            }
        }
        
        public static string AllRecordedItem {
            get {
                return ResourceManager.GetString("AllRecordedItem", resourceCulture);
            }
        }
        
        public static string AllSitesFilter {
            get {
                return ResourceManager.GetString("AllSitesFilter", resourceCulture);
            }
        }
        
        public static string AllTabModesLabel {
            get {
                return ResourceManager.GetString("AllTabModesLabel", resourceCulture);
            }
        }
        
        public static string AllText {
            get {
                return ResourceManager.GetString("AllText", resourceCulture);
            }
        }
        
        public static string AllUsersLabel {
            get {
                return ResourceManager.GetString("AllUsersLabel", resourceCulture);
            }
        }
        
        public static string AllUserTagsCheckBox {
            get {
                return ResourceManager.GetString("AllUserTagsCheckBox", resourceCulture);
            }
        }
        
        public static string AllViewsLabel {
            get {
                return ResourceManager.GetString("AllViewsLabel", resourceCulture);
            }
        }
        
        public static string AlreadyExistsLabel {
            get {
                return ResourceManager.GetString("AlreadyExistsLabel", resourceCulture);
            }
        }
        
        public static string AlreadySelectedAllRolesErrorTooltip {
            get {
                return ResourceManager.GetString("AlreadySelectedAllRolesErrorTooltip", resourceCulture);
            }
        }
        
        public static string AlsoRemoveFromVxToolbox {
            get {
                return ResourceManager.GetString("AlsoRemoveFromVxToolbox", resourceCulture);
            }
        }
        
        public static string AltExportFolderDownloadTooltip {
            get {
                return ResourceManager.GetString("AltExportFolderDownloadTooltip", resourceCulture);
            }
        }
        
        public static string AltKeyText {
            get {
                return ResourceManager.GetString("AltKeyText", resourceCulture);
            }
        }
        
        public static string AM {
            get {
                return ResourceManager.GetString("AM", resourceCulture);
            }
        }
        
        public static string AnalysisResolutionChooseOneLabel {
            get {
                return ResourceManager.GetString("AnalysisResolutionChooseOneLabel", resourceCulture);
            }
        }
        
        public static string Analytic_Object {
            get {
                return ResourceManager.GetString("Analytic_Object", resourceCulture);
            }
        }
        
        public static string AnalyticCameraAssignmentErrorMessage {
            get {
                return ResourceManager.GetString("AnalyticCameraAssignmentErrorMessage", resourceCulture);
            }
        }
        
        public static string AnalyticCameraAssignmentErrorTitle {
            get {
                return ResourceManager.GetString("AnalyticCameraAssignmentErrorTitle", resourceCulture);
            }
        }
        
        public static string AnalyticCameraRemovalErrorMessage {
            get {
                return ResourceManager.GetString("AnalyticCameraRemovalErrorMessage", resourceCulture);
            }
        }
        
        public static string AnalyticCameraRemovalErrorTitle {
            get {
                return ResourceManager.GetString("AnalyticCameraRemovalErrorTitle", resourceCulture);
            }
        }
        
        public static string AnalyticConfigLabel {
            get {
                return ResourceManager.GetString("AnalyticConfigLabel", resourceCulture);
            }
        }
        
        public static string AnalyticEventsLabel {
            get {
                return ResourceManager.GetString("AnalyticEventsLabel", resourceCulture);
            }
        }
        
        public static string AnalyticSessionAddConfirmationMessage {
            get {
                return ResourceManager.GetString("AnalyticSessionAddConfirmationMessage", resourceCulture);
            }
        }
        
        public static string AnalyticSessionRemovalConfirmationMessageLine1 {
            get {
                return ResourceManager.GetString("AnalyticSessionRemovalConfirmationMessageLine1", resourceCulture);
            }
        }
        
        public static string AnalyticSessionRemovalConfirmationMessageLine2 {
            get {
                return ResourceManager.GetString("AnalyticSessionRemovalConfirmationMessageLine2", resourceCulture);
            }
        }
        
        public static string AnalyticSessionSaveConfirmationTitle {
            get {
                return ResourceManager.GetString("AnalyticSessionSaveConfirmationTitle", resourceCulture);
            }
        }
        
        public static string AnalyticsGroupLabel {
            get {
                return ResourceManager.GetString("AnalyticsGroupLabel", resourceCulture);
            }
        }
        
        public static string AnalyticsOverlayContextMenuHeader {
            get {
                return ResourceManager.GetString("AnalyticsOverlayContextMenuHeader", resourceCulture);
            }
        }
        
        public static string AnalyticsOverlayDrawingDataButton {
            get {
                return ResourceManager.GetString("AnalyticsOverlayDrawingDataButton", resourceCulture);
            }
        }
        
        public static string AnalyticsOverlaySimpleMotionButton {
            get {
                return ResourceManager.GetString("AnalyticsOverlaySimpleMotionButton", resourceCulture);
            }
        }
        
        public static string AndLabel {
            get {
                return ResourceManager.GetString("AndLabel", resourceCulture);
            }
        }
        
        public static string ANLY_DRANETIA_DNN_LIC_Description {
            get {
                return ResourceManager.GetString("ANLY_DRANETIA_DNN_LIC_Description", resourceCulture);
            }
        }
        
        public static string ANLY_DRANETIA_LEGACY_LIC_Description {
            get {
                return ResourceManager.GetString("ANLY_DRANETIA_LEGACY_LIC_Description", resourceCulture);
            }
        }
        
        public static string AnyAllFilterTooltip {
            get {
                return ResourceManager.GetString("AnyAllFilterTooltip", resourceCulture);
            }
        }
        
        public static string AnyFilterText {
            get {
                return ResourceManager.GetString("AnyFilterText", resourceCulture);
            }
        }
        
        public static string AppAlreadyRunningDialogMessage {
            get {
                return ResourceManager.GetString("AppAlreadyRunningDialogMessage", resourceCulture);
            }
        }
        
        public static string AppearanceOfThisMapSectionTitle {
            get {
                return ResourceManager.GetString("AppearanceOfThisMapSectionTitle", resourceCulture);
            }
        }
        
        public static string AppearanceSectionTitle {
            get {
                return ResourceManager.GetString("AppearanceSectionTitle", resourceCulture);
            }
        }
        
        public static string AppendToNotificationMessageLabel {
            get {
                return ResourceManager.GetString("AppendToNotificationMessageLabel", resourceCulture);
            }
        }
        
        public static string AppExitingUnexpectedlyDialogMessage {
            get {
                return ResourceManager.GetString("AppExitingUnexpectedlyDialogMessage", resourceCulture);
            }
        }
        
        public static string AppExitingUnexpectedlyDialogTitle {
            get {
                return ResourceManager.GetString("AppExitingUnexpectedlyDialogTitle", resourceCulture);
            }
        }
        
        public static string AppletsListHeader {
            get {
                return ResourceManager.GetString("AppletsListHeader", resourceCulture);
            }
        }
        
        public static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        public static string ApplyAdvancedAnalyticsLicenseText {
            get {
                return ResourceManager.GetString("ApplyAdvancedAnalyticsLicenseText", resourceCulture);
            }
        }
        
        public static string ApplyAdvancedAnalyticsMenuItem {
            get {
                return ResourceManager.GetString("ApplyAdvancedAnalyticsMenuItem", resourceCulture);
            }
        }
        
        public static string ApplyAnalyticsLicenseHeader {
            get {
                return ResourceManager.GetString("ApplyAnalyticsLicenseHeader", resourceCulture);
            }
        }
        
        public static string ApplyChangesButton {
            get {
                return ResourceManager.GetString("ApplyChangesButton", resourceCulture);
            }
        }
        
        public static string ApplyCredentialsToVxSystemButtonLabel {
            get {
                return ResourceManager.GetString("ApplyCredentialsToVxSystemButtonLabel", resourceCulture);
            }
        }
        
        public static string ApplyCredentialsToVxSystemForSingleDeviceMessage {
            get {
                return ResourceManager.GetString("ApplyCredentialsToVxSystemForSingleDeviceMessage", resourceCulture);
            }
        }
        
        public static string ApplyCredentialsToVxSystemForSomeDeviceMessage {
            get {
                return ResourceManager.GetString("ApplyCredentialsToVxSystemForSomeDeviceMessage", resourceCulture);
            }
        }
        
        public static string ApplyDeviceLicenseFailed {
            get {
                return ResourceManager.GetString("ApplyDeviceLicenseFailed", resourceCulture);
            }
        }
        
        public static string ApplyDeviceLicenseInfoText {
            get {
                return ResourceManager.GetString("ApplyDeviceLicenseInfoText", resourceCulture);
            }
        }
        
        public static string ApplyDeviceLicenseLabel {
            get {
                return ResourceManager.GetString("ApplyDeviceLicenseLabel", resourceCulture);
            }
        }
        
        public static string ApplyFeatureLicenseConfirmationHeader {
            get {
                return ResourceManager.GetString("ApplyFeatureLicenseConfirmationHeader", resourceCulture);
            }
        }
        
        public static string ApplyFeatureLicenseConfirmationMessage {
            get {
                return ResourceManager.GetString("ApplyFeatureLicenseConfirmationMessage", resourceCulture);
            }
        }
        
        public static string ApplyIpAddressToVxSystemButtonLabel {
            get {
                return ResourceManager.GetString("ApplyIpAddressToVxSystemButtonLabel", resourceCulture);
            }
        }
        
        public static string ApplyIpAddressToVxSystemForMultipleDevicesMessage {
            get {
                return ResourceManager.GetString("ApplyIpAddressToVxSystemForMultipleDevicesMessage", resourceCulture);
            }
        }
        
        public static string ApplyIpAddressToVxSystemForSingleDeviceMessage {
            get {
                return ResourceManager.GetString("ApplyIpAddressToVxSystemForSingleDeviceMessage", resourceCulture);
            }
        }
        
        public static string ApplyLicenseAlreadyLicensedMenuItem {
            get {
                return ResourceManager.GetString("ApplyLicenseAlreadyLicensedMenuItem", resourceCulture);
            }
        }
        
        public static string ApplyLicenseButton {
            get {
                return ResourceManager.GetString("ApplyLicenseButton", resourceCulture);
            }
        }
        
        public static string ApplyLicenseErrorHeader {
            get {
                return ResourceManager.GetString("ApplyLicenseErrorHeader", resourceCulture);
            }
        }
        
        public static string ApplyNameToDataSourcesCheckbox {
            get {
                return ResourceManager.GetString("ApplyNameToDataSourcesCheckbox", resourceCulture);
            }
        }
        
        public static string ApplyNameToDataSourcesNotAvalilableTooltip {
            get {
                return ResourceManager.GetString("ApplyNameToDataSourcesNotAvalilableTooltip", resourceCulture);
            }
        }
    }
}
