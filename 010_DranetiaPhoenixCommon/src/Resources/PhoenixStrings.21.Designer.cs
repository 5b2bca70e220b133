namespace Dranetia.Phoenix.Common.Resources
{
    public partial class PhoenixStrings
    {
        public static string SurveillanceLabel {
            get {
                return ResourceManager.GetString("SurveillanceLabel", resourceCulture);
            }
        }

        public static string SurveillanceSnapshotsFolderLabel {
            get {
                return ResourceManager.GetString("SurveillanceSnapshotsFolderLabel", resourceCulture);
            }
        }

        public static string SwapPrimeSideToLeftButtonTooltip {
            get {
                return ResourceManager.GetString("SwapPrimeSideToLeftButtonTooltip", resourceCulture);
            }
        }

        public static string SwapPrimeSideToRightButtonTooltip {
            get {
                return ResourceManager.GetString("SwapPrimeSideToRightButtonTooltip", resourceCulture);
            }
        }

        public static string SynchronizingTime {
            get {
                return ResourceManager.GetString("SynchronizingTime", resourceCulture);
            }
        }

        public static string SyncInvestigateButtonTooltip {
            get {
                return ResourceManager.GetString("SyncInvestigateButtonTooltip", resourceCulture);
            }
        }

        public static string SyncPlaybackButton {
            get {
                return ResourceManager.GetString("SyncPlaybackButton", resourceCulture);
            }
        }

        public static string SyncPlaybackButtonTooltip {
            get {
                return ResourceManager.GetString("SyncPlaybackButtonTooltip", resourceCulture);
            }
        }

        public static string SyncPlaybackGoButton {
            get {
                return ResourceManager.GetString("SyncPlaybackGoButton", resourceCulture);
            }
        }

        public static string SyncPlaybackHeader {
            get {
                return ResourceManager.GetString("SyncPlaybackHeader", resourceCulture);
            }
        }

        public static string SyncPlaybackJumpToCurrentTimeButton {
            get {
                return ResourceManager.GetString("SyncPlaybackJumpToCurrentTimeButton", resourceCulture);
            }
        }

        public static string SyncPlaybackJumpToLabel {
            get {
                return ResourceManager.GetString("SyncPlaybackJumpToLabel", resourceCulture);
            }
        }

        public static string SyncPlaybackSelectionLabelNoMax {
            get {
                return ResourceManager.GetString("SyncPlaybackSelectionLabelNoMax", resourceCulture);
            }
        }

        public static string SyncPlaybackSelectionLabelNoMaxWithHiddenCell {
            get {
                return ResourceManager.GetString("SyncPlaybackSelectionLabelNoMaxWithHiddenCell", resourceCulture);
            }
        }

        public static string SyncPlaybackSelectionLabelWithMax {
            get {
                return ResourceManager.GetString("SyncPlaybackSelectionLabelWithMax", resourceCulture);
            }
        }

        public static string SyncPlaybackSelectionLabelWithMaxWithHiddenCell {
            get {
                return ResourceManager.GetString("SyncPlaybackSelectionLabelWithMaxWithHiddenCell", resourceCulture);
            }
        }

        public static string SyncPlaybackSyncAllButton {
            get {
                return ResourceManager.GetString("SyncPlaybackSyncAllButton", resourceCulture);
            }
        }

        public static string SyncPlaybackSyncButton {
            get {
                return ResourceManager.GetString("SyncPlaybackSyncButton", resourceCulture);
            }
        }

        public static string Sys_License {
            get {
                return ResourceManager.GetString("Sys_License", resourceCulture);
            }
        }

        public static string Sys_Locale {
            get {
                return ResourceManager.GetString("Sys_Locale", resourceCulture);
            }
        }

        public static string Sys_Recording {
            get {
                return ResourceManager.GetString("Sys_Recording", resourceCulture);
            }
        }

        public static string Sys_Servers {
            get {
                return ResourceManager.GetString("Sys_Servers", resourceCulture);
            }
        }

        public static string Sys_Servers_Members {
            get {
                return ResourceManager.GetString("Sys_Servers_Members", resourceCulture);
            }
        }

        public static string Sys_Shortcuts {
            get {
                return ResourceManager.GetString("Sys_Shortcuts", resourceCulture);
            }
        }

        public static string Sys_Viewhealth {
            get {
                return ResourceManager.GetString("Sys_Viewhealth", resourceCulture);
            }
        }

        public static string SystemConnectionFailedTooltip {
            get {
                return ResourceManager.GetString("SystemConnectionFailedTooltip", resourceCulture);
            }
        }

        public static string SystemConnectionLimitWarningText {
            get {
                return ResourceManager.GetString("SystemConnectionLimitWarningText", resourceCulture);
            }
        }

        public static string SystemConnectionsDisabledTabTooltip {
            get {
                return ResourceManager.GetString("SystemConnectionsDisabledTabTooltip", resourceCulture);
            }
        }

        public static string SystemConnectionUnauthenticatedTooltip {
            get {
                return ResourceManager.GetString("SystemConnectionUnauthenticatedTooltip", resourceCulture);
            }
        }

        public static string SystemDriverTitle {
            get {
                return ResourceManager.GetString("SystemDriverTitle", resourceCulture);
            }
        }

        public static string SystemDuplicateAliasTooltip {
            get {
                return ResourceManager.GetString("SystemDuplicateAliasTooltip", resourceCulture);
            }
        }

        public static string SystemEventEnableWindowsLoggingCheckbox {
            get {
                return ResourceManager.GetString("SystemEventEnableWindowsLoggingCheckbox", resourceCulture);
            }
        }

        public static string SystemEventRetentionSettingSubHeader {
            get {
                return ResourceManager.GetString("SystemEventRetentionSettingSubHeader", resourceCulture);
            }
        }

        public static string SystemEventWindowsLoggingLabel {
            get {
                return ResourceManager.GetString("SystemEventWindowsLoggingLabel", resourceCulture);
            }
        }

        public static string SystemEventWindowsLoggingWarningText {
            get {
                return ResourceManager.GetString("SystemEventWindowsLoggingWarningText", resourceCulture);
            }
        }

        public static string SystemEventWindowsLoggingWarningTooltip {
            get {
                return ResourceManager.GetString("SystemEventWindowsLoggingWarningTooltip", resourceCulture);
            }
        }

        public static string SystemExistsErrorText {
            get {
                return ResourceManager.GetString("SystemExistsErrorText", resourceCulture);
            }
        }

        public static string SystemFilterLabel {
            get {
                return ResourceManager.GetString("SystemFilterLabel", resourceCulture);
            }
        }

        public static string SystemIDHeader {
            get {
                return ResourceManager.GetString("SystemIDHeader", resourceCulture);
            }
        }

        public static string SystemLabel {
            get {
                return ResourceManager.GetString("SystemLabel", resourceCulture);
            }
        }

        public static string SystemListConfigurationMultipleFilesLabel {
            get {
                return ResourceManager.GetString("SystemListConfigurationMultipleFilesLabel", resourceCulture);
            }
        }

        public static string SystemListConfigurationSingleFileLabel {
            get {
                return ResourceManager.GetString("SystemListConfigurationSingleFileLabel", resourceCulture);
            }
        }

        public static string SystemListConnectionInfo {
            get {
                return ResourceManager.GetString("SystemListConnectionInfo", resourceCulture);
            }
        }

        public static string SystemListNoSystemsMessage {
            get {
                return ResourceManager.GetString("SystemListNoSystemsMessage", resourceCulture);
            }
        }

        public static string SystemListOneConnectionInfo {
            get {
                return ResourceManager.GetString("SystemListOneConnectionInfo", resourceCulture);
            }
        }

        public static string SystemManagement {
            get {
                return ResourceManager.GetString("SystemManagement", resourceCulture);
            }
        }

        public static string SystemNameChangedTooltip {
            get {
                return ResourceManager.GetString("SystemNameChangedTooltip", resourceCulture);
            }
        }

        public static string SystemNameHeader {
            get {
                return ResourceManager.GetString("SystemNameHeader", resourceCulture);
            }
        }

        public static string SystemNameLabelWithColon {
            get {
                return ResourceManager.GetString("SystemNameLabelWithColon", resourceCulture);
            }
        }

        public static string SystemsHeader {
            get {
                return ResourceManager.GetString("SystemsHeader", resourceCulture);
            }
        }

        public static string SystemsListClearFiltersLabel {
            get {
                return ResourceManager.GetString("SystemsListClearFiltersLabel", resourceCulture);
            }
        }

        public static string SystemsListColumnSystem {
            get {
                return ResourceManager.GetString("SystemsListColumnSystem", resourceCulture);
            }
        }

        public static string SystemsListConfigurationFilesLabel {
            get {
                return ResourceManager.GetString("SystemsListConfigurationFilesLabel", resourceCulture);
            }
        }

        public static string SystemsListConvertHelpText {
            get {
                return ResourceManager.GetString("SystemsListConvertHelpText", resourceCulture);
            }
        }

        public static string SystemsListCreateHelpText {
            get {
                return ResourceManager.GetString("SystemsListCreateHelpText", resourceCulture);
            }
        }

        public static string SystemsListExistsHelpText {
            get {
                return ResourceManager.GetString("SystemsListExistsHelpText", resourceCulture);
            }
        }

        public static string SystemsListFilterHint {
            get {
                return ResourceManager.GetString("SystemsListFilterHint", resourceCulture);
            }
        }

        public static string SystemsListFilterLabel {
            get {
                return ResourceManager.GetString("SystemsListFilterLabel", resourceCulture);
            }
        }

        public static string SystemsListHeader {
            get {
                return ResourceManager.GetString("SystemsListHeader", resourceCulture);
            }
        }

        public static string SystemsListRestrictHelpText {
            get {
                return ResourceManager.GetString("SystemsListRestrictHelpText", resourceCulture);
            }
        }

        public static string SystemsListWindowTitle {
            get {
                return ResourceManager.GetString("SystemsListWindowTitle", resourceCulture);
            }
        }

        public static string SystemStatusReportTimeDescription {
            get {
                return ResourceManager.GetString("SystemStatusReportTimeDescription", resourceCulture);
            }
        }

        public static string SystemStreamingPerformanceHeader {
            get {
                return ResourceManager.GetString("SystemStreamingPerformanceHeader", resourceCulture);
            }
        }

        public static string SystemStreamingPerformanceSectionTitle {
            get {
                return ResourceManager.GetString("SystemStreamingPerformanceSectionTitle", resourceCulture);
            }
        }

        public static string SystemStreamingPerformanceSectionTooltip {
            get {
                return ResourceManager.GetString("SystemStreamingPerformanceSectionTooltip", resourceCulture);
            }
        }

        public static string SystemTab {
            get {
                return ResourceManager.GetString("SystemTab", resourceCulture);
            }
        }

        public static string SystemTabMainHeader {
            get {
                return ResourceManager.GetString("SystemTabMainHeader", resourceCulture);
            }
        }

        public static string SystemUpdateSuccessMessage {
            get {
                return ResourceManager.GetString("SystemUpdateSuccessMessage", resourceCulture);
            }
        }

        public static string Tab {
            get {
                return ResourceManager.GetString("Tab", resourceCulture);
            }
        }

        public static string Tab1plus1plus4 {
            get {
                return ResourceManager.GetString("Tab1plus1plus4", resourceCulture);
            }
        }

        public static string Tab1plus4Tall {
            get {
                return ResourceManager.GetString("Tab1plus4Tall", resourceCulture);
            }
        }

        public static string Tab1plus4Wide {
            get {
                return ResourceManager.GetString("Tab1plus4Wide", resourceCulture);
            }
        }

        public static string TabCategoryTooltip {
            get {
                return ResourceManager.GetString("TabCategoryTooltip", resourceCulture);
            }
        }

        public static string TabDeleteFailedText {
            get {
                return ResourceManager.GetString("TabDeleteFailedText", resourceCulture);
            }
        }

        public static string TabDeleteFailedTitle {
            get {
                return ResourceManager.GetString("TabDeleteFailedTitle", resourceCulture);
            }
        }

        public static string TabError {
            get {
                return ResourceManager.GetString("TabError", resourceCulture);
            }
        }

        public static string TabFileMenuHeader {
            get {
                return ResourceManager.GetString("TabFileMenuHeader", resourceCulture);
            }
        }

        public static string TabFilterTextBoxTooltip {
            get {
                return ResourceManager.GetString("TabFilterTextBoxTooltip", resourceCulture);
            }
        }

        public static string TabLayoutsHeader {
            get {
                return ResourceManager.GetString("TabLayoutsHeader", resourceCulture);
            }
        }

        public static string TabLayoutTab12plus1Label {
            get {
                return ResourceManager.GetString("TabLayoutTab12plus1Label", resourceCulture);
            }
        }

        public static string TabLayoutTab1plus12Label {
            get {
                return ResourceManager.GetString("TabLayoutTab1plus12Label", resourceCulture);
            }
        }

        public static string TabLayoutTab1plus1plus4Label {
            get {
                return ResourceManager.GetString("TabLayoutTab1plus1plus4Label", resourceCulture);
            }
        }

        public static string TabLayoutTab1plus4tallLabel {
            get {
                return ResourceManager.GetString("TabLayoutTab1plus4tallLabel", resourceCulture);
            }
        }

        public static string TabLayoutTab1plus4wideLabel {
            get {
                return ResourceManager.GetString("TabLayoutTab1plus4wideLabel", resourceCulture);
            }
        }

        public static string TabLayoutTab1plus5Label {
            get {
                return ResourceManager.GetString("TabLayoutTab1plus5Label", resourceCulture);
            }
        }

        public static string TabLayoutTab1plus7Label {
            get {
                return ResourceManager.GetString("TabLayoutTab1plus7Label", resourceCulture);
            }
        }

        public static string TabLayoutTab1x1Label {
            get {
                return ResourceManager.GetString("TabLayoutTab1x1Label", resourceCulture);
            }
        }

        public static string TabLayoutTab1x2Label {
            get {
                return ResourceManager.GetString("TabLayoutTab1x2Label", resourceCulture);
            }
        }

        public static string TabLayoutTab2plus8Label {
            get {
                return ResourceManager.GetString("TabLayoutTab2plus8Label", resourceCulture);
            }
        }

        public static string TabLayoutTab2x1Label {
            get {
                return ResourceManager.GetString("TabLayoutTab2x1Label", resourceCulture);
            }
        }

        public static string TabLayoutTab2x2Label {
            get {
                return ResourceManager.GetString("TabLayoutTab2x2Label", resourceCulture);
            }
        }

        public static string TabLayoutTab2x3Label {
            get {
                return ResourceManager.GetString("TabLayoutTab2x3Label", resourceCulture);
            }
        }

        public static string TabLayoutTab3plus4Label {
            get {
                return ResourceManager.GetString("TabLayoutTab3plus4Label", resourceCulture);
            }
        }

        public static string TabLayoutTab3x2Label {
            get {
                return ResourceManager.GetString("TabLayoutTab3x2Label", resourceCulture);
            }
        }

        public static string TabLayoutTab3x3Label {
            get {
                return ResourceManager.GetString("TabLayoutTab3x3Label", resourceCulture);
            }
        }

        public static string TabLayoutTab4x3Label {
            get {
                return ResourceManager.GetString("TabLayoutTab4x3Label", resourceCulture);
            }
        }

        public static string TabLayoutTab4x4Label {
            get {
                return ResourceManager.GetString("TabLayoutTab4x4Label", resourceCulture);
            }
        }

        public static string TabLayoutTab5x5Label {
            get {
                return ResourceManager.GetString("TabLayoutTab5x5Label", resourceCulture);
            }
        }

        public static string TabLayoutTab6x6Label {
            get {
                return ResourceManager.GetString("TabLayoutTab6x6Label", resourceCulture);
            }
        }

        public static string TabLayoutTab8plus2Label {
            get {
                return ResourceManager.GetString("TabLayoutTab8plus2Label", resourceCulture);
            }
        }

        public static string TabLayoutTab8x8Label {
            get {
                return ResourceManager.GetString("TabLayoutTab8x8Label", resourceCulture);
            }
        }

        public static string TabListDisplayModeHeader {
            get {
                return ResourceManager.GetString("TabListDisplayModeHeader", resourceCulture);
            }
        }

        public static string TabListEditModeHeader {
            get {
                return ResourceManager.GetString("TabListEditModeHeader", resourceCulture);
            }
        }

        public static string TabListEditModeInfoText {
            get {
                return ResourceManager.GetString("TabListEditModeInfoText", resourceCulture);
            }
        }

        public static string TabListEmptyContentModeHeader {
            get {
                return ResourceManager.GetString("TabListEmptyContentModeHeader", resourceCulture);
            }
        }

        public static string TabListEmptyContentModeInfoText {
            get {
                return ResourceManager.GetString("TabListEmptyContentModeInfoText", resourceCulture);
            }
        }

        public static string TabModeAlarmSequenceText {
            get {
                return ResourceManager.GetString("TabModeAlarmSequenceText", resourceCulture);
            }
        }

        public static string TabModeChangeCellsWillBeDisconnectedMsg {
            get {
                return ResourceManager.GetString("TabModeChangeCellsWillBeDisconnectedMsg", resourceCulture);
            }
        }

        public static string TabModeChangeConfirmationTitle {
            get {
                return ResourceManager.GetString("TabModeChangeConfirmationTitle", resourceCulture);
            }
        }

        public static string TabModeChangePluginsWillBeClosedMsg {
            get {
                return ResourceManager.GetString("TabModeChangePluginsWillBeClosedMsg", resourceCulture);
            }
        }

        public static string TabModeCollabNoPermissionTooltip {
            get {
                return ResourceManager.GetString("TabModeCollabNoPermissionTooltip", resourceCulture);
            }
        }

        public static string TabModeCollabText {
            get {
                return ResourceManager.GetString("TabModeCollabText", resourceCulture);
            }
        }

        public static string TabModeMenuHeader {
            get {
                return ResourceManager.GetString("TabModeMenuHeader", resourceCulture);
            }
        }

        public static string TabModeNormalText {
            get {
                return ResourceManager.GetString("TabModeNormalText", resourceCulture);
            }
        }

        public static string TabModeSequenceText {
            get {
                return ResourceManager.GetString("TabModeSequenceText", resourceCulture);
            }
        }

        public static string TabModeTooltip {
            get {
                return ResourceManager.GetString("TabModeTooltip", resourceCulture);
            }
        }

        public static string TabModeTrafficXpert {
            get {
                return ResourceManager.GetString("TabModeTrafficXpert", resourceCulture);
            }
        }

        public static string TabNameFilterHint {
            get {
                return ResourceManager.GetString("TabNameFilterHint", resourceCulture);
            }
        }

        public static string TabSaveAsCollabGlobalWarning {
            get {
                return ResourceManager.GetString("TabSaveAsCollabGlobalWarning", resourceCulture);
            }
        }

        public static string TabSaveAsWindowExistingNameWarning {
            get {
                return ResourceManager.GetString("TabSaveAsWindowExistingNameWarning", resourceCulture);
            }
        }

        public static string TabSaveAsWindowNameLabel {
            get {
                return ResourceManager.GetString("TabSaveAsWindowNameLabel", resourceCulture);
            }
        }

        public static string TabSaveAsWindowTitle {
            get {
                return ResourceManager.GetString("TabSaveAsWindowTitle", resourceCulture);
            }
        }

        public static string TabSaveFailedMessage {
            get {
                return ResourceManager.GetString("TabSaveFailedMessage", resourceCulture);
            }
        }

        public static string TabSaveFailedText {
            get {
                return ResourceManager.GetString("TabSaveFailedText", resourceCulture);
            }
        }

        public static string TabSaveFailedTitle {
            get {
                return ResourceManager.GetString("TabSaveFailedTitle", resourceCulture);
            }
        }

        public static string TabsTooltip {
            get {
                return ResourceManager.GetString("TabsTooltip", resourceCulture);
            }
        }

        public static string TabSummaryPlugin {
            get {
                return ResourceManager.GetString("TabSummaryPlugin", resourceCulture);
            }
        }

        public static string TabSummaryVideo {
            get {
                return ResourceManager.GetString("TabSummaryVideo", resourceCulture);
            }
        }

        public static string TabTypeInvestigationHeader {
            get {
                return ResourceManager.GetString("TabTypeInvestigationHeader", resourceCulture);
            }
        }

        public static string TabTypeMonitorWallHeader {
            get {
                return ResourceManager.GetString("TabTypeMonitorWallHeader", resourceCulture);
            }
        }

        public static string TabTypeTrafficXpertHeader {
            get {
                return ResourceManager.GetString("TabTypeTrafficXpertHeader", resourceCulture);
            }
        }

        public static string TabTypeVideoHeader {
            get {
                return ResourceManager.GetString("TabTypeVideoHeader", resourceCulture);
            }
        }

        public static string TabUntitledInvestigationLabel {
            get {
                return ResourceManager.GetString("TabUntitledInvestigationLabel", resourceCulture);
            }
        }

        public static string TabUntitledVideoLabel {
            get {
                return ResourceManager.GetString("TabUntitledVideoLabel", resourceCulture);
            }
        }

        public static string TabViewMenuHeader {
            get {
                return ResourceManager.GetString("TabViewMenuHeader", resourceCulture);
            }
        }

        public static string TabViewShowBottomPanelText {
            get {
                return ResourceManager.GetString("TabViewShowBottomPanelText", resourceCulture);
            }
        }

        public static string TabViewShowSidePanelText {
            get {
                return ResourceManager.GetString("TabViewShowSidePanelText", resourceCulture);
            }
        }

        public static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }

        public static string TagDeletedFeedbackMessageNoPermissions {
            get {
                return ResourceManager.GetString("TagDeletedFeedbackMessageNoPermissions", resourceCulture);
            }
        }

        public static string TagDeletedFeedbackMessageWithFailure {
            get {
                return ResourceManager.GetString("TagDeletedFeedbackMessageWithFailure", resourceCulture);
            }
        }

        public static string TagExistsText {
            get {
                return ResourceManager.GetString("TagExistsText", resourceCulture);
            }
        }

        public static string TagFilterFirstLabel {
            get {
                return ResourceManager.GetString("TagFilterFirstLabel", resourceCulture);
            }
        }

        public static string TagFilterLastLabel {
            get {
                return ResourceManager.GetString("TagFilterLastLabel", resourceCulture);
            }
        }

        public static string TagListColumnName {
            get {
                return ResourceManager.GetString("TagListColumnName", resourceCulture);
            }
        }

        public static string TagListColumnSystem {
            get {
                return ResourceManager.GetString("TagListColumnSystem", resourceCulture);
            }
        }

        public static string TagListColumnUser {
            get {
                return ResourceManager.GetString("TagListColumnUser", resourceCulture);
            }
        }

        public static string TagNameExceedsMaximumLength {
            get {
                return ResourceManager.GetString("TagNameExceedsMaximumLength", resourceCulture);
            }
        }

        public static string TagNotCreatedWarning {
            get {
                return ResourceManager.GetString("TagNotCreatedWarning", resourceCulture);
            }
        }

        public static string TagNotCreatedWarning2 {
            get {
                return ResourceManager.GetString("TagNotCreatedWarning2", resourceCulture);
            }
        }

        public static string TagsResultsDialogTitle {
            get {
                return ResourceManager.GetString("TagsResultsDialogTitle", resourceCulture);
            }
        }

        public static string TagsTitleLabel {
            get {
                return ResourceManager.GetString("TagsTitleLabel", resourceCulture);
            }
        }

        public static string TagSuccessfullyDeletedFeedbackMessage {
            get {
                return ResourceManager.GetString("TagSuccessfullyDeletedFeedbackMessage", resourceCulture);
            }
        }

        public static string TagTitle {
            get {
                return ResourceManager.GetString("TagTitle", resourceCulture);
            }
        }

        public static string TagWillBeAssociatedText {
            get {
                return ResourceManager.GetString("TagWillBeAssociatedText", resourceCulture);
            }
        }

        public static string TagWillBeCreatedText {
            get {
                return ResourceManager.GetString("TagWillBeCreatedText", resourceCulture);
            }
        }

        public static string TaskFailedLabel {
            get {
                return ResourceManager.GetString("TaskFailedLabel", resourceCulture);
            }
        }

        public static string TemplateNameText {
            get {
                return ResourceManager.GetString("TemplateNameText", resourceCulture);
            }
        }

        public static string TempWorkspaceName {
            get {
                return ResourceManager.GetString("TempWorkspaceName", resourceCulture);
            }
        }

        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }

        public static string Test1 {
            get {
                return ResourceManager.GetString("Test1", resourceCulture);
            }
        }

        public static string TestAllConnectionsLabel {
            get {
                return ResourceManager.GetString("TestAllConnectionsLabel", resourceCulture);
            }
        }

        public static string TestButtonLabel {
            get {
                return ResourceManager.GetString("TestButtonLabel", resourceCulture);
            }
        }

        public static string TestConnectionLabel {
            get {
                return ResourceManager.GetString("TestConnectionLabel", resourceCulture);
            }
        }

        public static string TestConnectionToolTipMessage {
            get {
                return ResourceManager.GetString("TestConnectionToolTipMessage", resourceCulture);
            }
        }

        public static string TestEmailFailedLabel {
            get {
                return ResourceManager.GetString("TestEmailFailedLabel", resourceCulture);
            }
        }

        public static string TestEmailSuccessLabel {
            get {
                return ResourceManager.GetString("TestEmailSuccessLabel", resourceCulture);
            }
        }

        public static string TestPathConnectionButtonText {
            get {
                return ResourceManager.GetString("TestPathConnectionButtonText", resourceCulture);
            }
        }

        public static string TestSmsFailedLabel {
            get {
                return ResourceManager.GetString("TestSmsFailedLabel", resourceCulture);
            }
        }

        public static string TestSmsSuccessLabel {
            get {
                return ResourceManager.GetString("TestSmsSuccessLabel", resourceCulture);
            }
        }

        public static string TheMapLabel {
            get {
                return ResourceManager.GetString("TheMapLabel", resourceCulture);
            }
        }

        public static string ThermalEtdAnalyticsHeader {
            get {
                return ResourceManager.GetString("ThermalEtdAnalyticsHeader", resourceCulture);
            }
        }

        public static string ThermalEtdContinuousDetectionTimeout {
            get {
                return ResourceManager.GetString("ThermalEtdContinuousDetectionTimeout", resourceCulture);
            }
        }

        public static string ThermalEtdContinuousDetectionTimeoutInfo {
            get {
                return ResourceManager.GetString("ThermalEtdContinuousDetectionTimeoutInfo", resourceCulture);
            }
        }

        public static string ThermalEtdEnableLabel {
            get {
                return ResourceManager.GetString("ThermalEtdEnableLabel", resourceCulture);
            }
        }

        public static string ThermalEtdEnableTooltip {
            get {
                return ResourceManager.GetString("ThermalEtdEnableTooltip", resourceCulture);
            }
        }

        public static string ThermalEtdHighTemperatureThreshold {
            get {
                return ResourceManager.GetString("ThermalEtdHighTemperatureThreshold", resourceCulture);
            }
        }

        public static string ThermalEtdHighTemperatureThresholdInfo {
            get {
                return ResourceManager.GetString("ThermalEtdHighTemperatureThresholdInfo", resourceCulture);
            }
        }

        public static string ThermalEtdLowTemperatureThreshold {
            get {
                return ResourceManager.GetString("ThermalEtdLowTemperatureThreshold", resourceCulture);
            }
        }

        public static string ThermalEtdLowTemperatureThresholdInfo {
            get {
                return ResourceManager.GetString("ThermalEtdLowTemperatureThresholdInfo", resourceCulture);
            }
        }

        public static string ThermalEtdOpenCameraWebUILink {
            get {
                return ResourceManager.GetString("ThermalEtdOpenCameraWebUILink", resourceCulture);
            }
        }

        public static string ThermalEtdReminderText {
            get {
                return ResourceManager.GetString("ThermalEtdReminderText", resourceCulture);
            }
        }

        public static string ThermalEtdSecondsLabel {
            get {
                return ResourceManager.GetString("ThermalEtdSecondsLabel", resourceCulture);
            }
        }

        public static string ThermalEtdSettingsGroupLabel {
            get {
                return ResourceManager.GetString("ThermalEtdSettingsGroupLabel", resourceCulture);
            }
        }

        public static string ThinCellBorderSettingLabel {
            get {
                return ResourceManager.GetString("ThinCellBorderSettingLabel", resourceCulture);
            }
        }

        public static string Thousands {
            get {
                return ResourceManager.GetString("Thousands", resourceCulture);
            }
        }

        public static string ThumbnailLabel {
            get {
                return ResourceManager.GetString("ThumbnailLabel", resourceCulture);
            }
        }

        public static string TierHeader {
            get {
                return ResourceManager.GetString("TierHeader", resourceCulture);
            }
        }

        public static string TightVncNotEnabledErrorMessage {
            get {
                return ResourceManager.GetString("TightVncNotEnabledErrorMessage", resourceCulture);
            }
        }

        public static string TightVncNotEnabledErrorMessageHint {
            get {
                return ResourceManager.GetString("TightVncNotEnabledErrorMessageHint", resourceCulture);
            }
        }

        public static string TightVncNotEnabledErrorTitle {
            get {
                return ResourceManager.GetString("TightVncNotEnabledErrorTitle", resourceCulture);
            }
        }

        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }

        public static string TimeDifferenceLabel {
            get {
                return ResourceManager.GetString("TimeDifferenceLabel", resourceCulture);
            }
        }

        public static string TimeFormatCheckBox {
            get {
                return ResourceManager.GetString("TimeFormatCheckBox", resourceCulture);
            }
        }

        public static string TimeGreaterThanMaxDivergenceDecoderLine {
            get {
                return ResourceManager.GetString("TimeGreaterThanMaxDivergenceDecoderLine", resourceCulture);
            }
        }

        public static string TimeGreaterThanMaxDivergenceMessage {
            get {
                return ResourceManager.GetString("TimeGreaterThanMaxDivergenceMessage", resourceCulture);
            }
        }

        public static string TimeGreaterThanMaxDivergenceTitle {
            get {
                return ResourceManager.GetString("TimeGreaterThanMaxDivergenceTitle", resourceCulture);
            }
        }

        public static string TimeInitiatedLabel {
            get {
                return ResourceManager.GetString("TimeInitiatedLabel", resourceCulture);
            }
        }

        public static string TimeIsNotValid {
            get {
                return ResourceManager.GetString("TimeIsNotValid", resourceCulture);
            }
        }

        public static string TimelineClipAddToPlaylistText {
            get {
                return ResourceManager.GetString("TimelineClipAddToPlaylistText", resourceCulture);
            }
        }

        public static string TimelineClipDeleteClipText {
            get {
                return ResourceManager.GetString("TimelineClipDeleteClipText", resourceCulture);
            }
        }

        public static string TimelineClipEditInPlaylistText {
            get {
                return ResourceManager.GetString("TimelineClipEditInPlaylistText", resourceCulture);
            }
        }

        public static string TimelineControlCameraNameColumnHeader {
            get {
                return ResourceManager.GetString("TimelineControlCameraNameColumnHeader", resourceCulture);
            }
        }

        public static string TimelineControlSourceSummary {
            get {
                return ResourceManager.GetString("TimelineControlSourceSummary", resourceCulture);
            }
        }

        public static string TimelineRetrimMenuItemText {
            get {
                return ResourceManager.GetString("TimelineRetrimMenuItemText", resourceCulture);
            }
        }

        public static string TimelineRevertChangesMenuItemText {
            get {
                return ResourceManager.GetString("TimelineRevertChangesMenuItemText", resourceCulture);
            }
        }

        public static string TimeOfDayLabel {
            get {
                return ResourceManager.GetString("TimeOfDayLabel", resourceCulture);
            }
        }

        public static string TimeoutLabel {
            get {
                return ResourceManager.GetString("TimeoutLabel", resourceCulture);
            }
        }
    }
}
