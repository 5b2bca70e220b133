namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string DoNotSaveMonitorWallChangesButtonText {
            get {
                return ResourceManager.GetString("DoNotSaveMonitorWallChangesButtonText", resourceCulture);
            }
        }
        
        public static string DoNotSaveRuleChangesButtonText {
            get {
                return ResourceManager.GetString("DoNotSaveRuleChangesButtonText", resourceCulture);
            }
        }
        
        public static string DoNotSaveTemplateButtonText {
            get {
                return ResourceManager.GetString("DoNotSaveTemplateButtonText", resourceCulture);
            }
        }
        
        public static string DonotshowCheckbox {
            get {
                return ResourceManager.GetString("DonotshowCheckbox", resourceCulture);
            }
        }
        
        public static string DoNotShowThisWarningCheckBox {
            get {
                return ResourceManager.GetString("DoNotShowThisWarningCheckBox", resourceCulture);
            }
        }
        
        public static string DoNotShowWarningAgain {
            get {
                return ResourceManager.GetString("DoNotShowWarningAgain", resourceCulture);
            }
        }
        
        public static string DontDeleteExportButton {
            get {
                return ResourceManager.GetString("DontDeleteExportButton", resourceCulture);
            }
        }
        
        public static string DownloadButtonContent {
            get {
                return ResourceManager.GetString("DownloadButtonContent", resourceCulture);
            }
        }
        
        public static string DownloadButtonText {
            get {
                return ResourceManager.GetString("DownloadButtonText", resourceCulture);
            }
        }
        
        public static string DownloadedFromCameraItem {
            get {
                return ResourceManager.GetString("DownloadedFromCameraItem", resourceCulture);
            }
        }
        
        public static string DownloadExportOnlyButtonContent {
            get {
                return ResourceManager.GetString("DownloadExportOnlyButtonContent", resourceCulture);
            }
        }
        
        public static string DownloadExportWithPlayerButtonContent {
            get {
                return ResourceManager.GetString("DownloadExportWithPlayerButtonContent", resourceCulture);
            }
        }
        
        public static string DownloadingExportWarning {
            get {
                return ResourceManager.GetString("DownloadingExportWarning", resourceCulture);
            }
        }
        
        public static string DownloadingLabel {
            get {
                return ResourceManager.GetString("DownloadingLabel", resourceCulture);
            }
        }
        
        public static string DownloadReportToolTip {
            get {
                return ResourceManager.GetString("DownloadReportToolTip", resourceCulture);
            }
        }
        
        public static string DownloadRequestFileTooltip {
            get {
                return ResourceManager.GetString("DownloadRequestFileTooltip", resourceCulture);
            }
        }
        
        public static string DragConfigFileHere {
            get {
                return ResourceManager.GetString("DragConfigFileHere", resourceCulture);
            }
        }
        
        public static string DragItemsToTheMap {
            get {
                return ResourceManager.GetString("DragItemsToTheMap", resourceCulture);
            }
        }
        
        public static string DragMonitorsToAddToMonitorWallLabel {
            get {
                return ResourceManager.GetString("DragMonitorsToAddToMonitorWallLabel", resourceCulture);
            }
        }
        
        public static string DragMonitorsToAssignLabel {
            get {
                return ResourceManager.GetString("DragMonitorsToAssignLabel", resourceCulture);
            }
        }
        
        public static string DragMonitorsToCreateMonitorWallLabel {
            get {
                return ResourceManager.GetString("DragMonitorsToCreateMonitorWallLabel", resourceCulture);
            }
        }
        
        public static string Drawings {
            get {
                return ResourceManager.GetString("Drawings", resourceCulture);
            }
        }
        
        public static string Driver {
            get {
                return ResourceManager.GetString("Driver", resourceCulture);
            }
        }
        
        public static string DriverChangedSuccessfullyTitle {
            get {
                return ResourceManager.GetString("DriverChangedSuccessfullyTitle", resourceCulture);
            }
        }
        
        public static string DriverGenericDeviceFriendlyName {
            get {
                return ResourceManager.GetString("DriverGenericDeviceFriendlyName", resourceCulture);
            }
        }
        
        public static string DriverRecorderWarning {
            get {
                return ResourceManager.GetString("DriverRecorderWarning", resourceCulture);
            }
        }
        
        public static string DriverSectionTitle {
            get {
                return ResourceManager.GetString("DriverSectionTitle", resourceCulture);
            }
        }
        
        public static string DriverThirdPartyMediaDeviceFriendlyName {
            get {
                return ResourceManager.GetString("DriverThirdPartyMediaDeviceFriendlyName", resourceCulture);
            }
        }
        
        public static string DriverUpdateFailureSubTitle {
            get {
                return ResourceManager.GetString("DriverUpdateFailureSubTitle", resourceCulture);
            }
        }
        
        public static string DriverUpdateFailureTitle {
            get {
                return ResourceManager.GetString("DriverUpdateFailureTitle", resourceCulture);
            }
        }
        
        public static string DSDisabledToolTip {
            get {
                return ResourceManager.GetString("DSDisabledToolTip", resourceCulture);
            }
        }
        
        public static string DsiplayedClipHeader {
            get {
                return ResourceManager.GetString("DsiplayedClipHeader", resourceCulture);
            }
        }
        
        public static string DSS_1UP_Description {
            get {
                return ResourceManager.GetString("DSS_1UP_Description", resourceCulture);
            }
        }
        
        public static string DuplicateDialogTitle {
            get {
                return ResourceManager.GetString("DuplicateDialogTitle", resourceCulture);
            }
        }
        
        public static string DuplicateFolderTagWarningText {
            get {
                return ResourceManager.GetString("DuplicateFolderTagWarningText", resourceCulture);
            }
        }
        
        public static string DuplicateMonitorNumberText {
            get {
                return ResourceManager.GetString("DuplicateMonitorNumberText", resourceCulture);
            }
        }
        
        public static string DuplicateMonitorNumberTitle {
            get {
                return ResourceManager.GetString("DuplicateMonitorNumberTitle", resourceCulture);
            }
        }
        
        public static string DuplicateMonitorsOnWallLabel {
            get {
                return ResourceManager.GetString("DuplicateMonitorsOnWallLabel", resourceCulture);
            }
        }
        
        public static string DuplicateMonitorsOnWallTitle {
            get {
                return ResourceManager.GetString("DuplicateMonitorsOnWallTitle", resourceCulture);
            }
        }
        
        public static string DuplicateRecordingGroupInfoToolTip {
            get {
                return ResourceManager.GetString("DuplicateRecordingGroupInfoToolTip", resourceCulture);
            }
        }
        
        public static string DuplicateRecordingGroupWindowHeaderTitle {
            get {
                return ResourceManager.GetString("DuplicateRecordingGroupWindowHeaderTitle", resourceCulture);
            }
        }
        
        public static string DuplicateResponseDisabledToolTip {
            get {
                return ResourceManager.GetString("DuplicateResponseDisabledToolTip", resourceCulture);
            }
        }
        
        public static string DuplicateResponseToolTip {
            get {
                return ResourceManager.GetString("DuplicateResponseToolTip", resourceCulture);
            }
        }
        
        public static string DuplicateRoleWindowTitle {
            get {
                return ResourceManager.GetString("DuplicateRoleWindowTitle", resourceCulture);
            }
        }
        
        public static string DuplicateRuleInfoToolTip {
            get {
                return ResourceManager.GetString("DuplicateRuleInfoToolTip", resourceCulture);
            }
        }
        
        public static string DuplicatesToResolveText {
            get {
                return ResourceManager.GetString("DuplicatesToResolveText", resourceCulture);
            }
        }
        
        public static string DuplicateSystemNameInfoText {
            get {
                return ResourceManager.GetString("DuplicateSystemNameInfoText", resourceCulture);
            }
        }
        
        public static string DuplicateSystemNamesText {
            get {
                return ResourceManager.GetString("DuplicateSystemNamesText", resourceCulture);
            }
        }
        
        public static string DuplicateSystemsInstructions {
            get {
                return ResourceManager.GetString("DuplicateSystemsInstructions", resourceCulture);
            }
        }
        
        public static string DuplicateTabText {
            get {
                return ResourceManager.GetString("DuplicateTabText", resourceCulture);
            }
        }
        
        public static string DuplicateTriggerEventTooltip {
            get {
                return ResourceManager.GetString("DuplicateTriggerEventTooltip", resourceCulture);
            }
        }
        
        public static string E2_1C_SUP1_Description {
            get {
                return ResourceManager.GetString("E2_1C_SUP1_Description", resourceCulture);
            }
        }
        
        public static string E2_1C_SUP3_Description {
            get {
                return ResourceManager.GetString("E2_1C_SUP3_Description", resourceCulture);
            }
        }
        
        public static string E2_AGG_1C_Description {
            get {
                return ResourceManager.GetString("E2_AGG_1C_Description", resourceCulture);
            }
        }
        
        public static string E2_AGG_1CP_Description {
            get {
                return ResourceManager.GetString("E2_AGG_1CP_Description", resourceCulture);
            }
        }
        
        public static string E2_AGG_1P_Description {
            get {
                return ResourceManager.GetString("E2_AGG_1P_Description", resourceCulture);
            }
        }
        
        public static string E2_EVAL_Description {
            get {
                return ResourceManager.GetString("E2_EVAL_Description", resourceCulture);
            }
        }
        
        public static string E2_EVAL_EXT_Description {
            get {
                return ResourceManager.GetString("E2_EVAL_EXT_Description", resourceCulture);
            }
        }
        
        public static string E2_NSM_1UP_Description {
            get {
                return ResourceManager.GetString("E2_NSM_1UP_Description", resourceCulture);
            }
        }
        
        public static string E2_SUP_EXT_1C1D_Description {
            get {
                return ResourceManager.GetString("E2_SUP_EXT_1C1D_Description", resourceCulture);
            }
        }
        
        public static string EditAssociatedDataSourcesContextmenu {
            get {
                return ResourceManager.GetString("EditAssociatedDataSourcesContextmenu", resourceCulture);
            }
        }
        
        public static string EditBookmarkContextMenuItem {
            get {
                return ResourceManager.GetString("EditBookmarkContextMenuItem", resourceCulture);
            }
        }
        
        public static string EditBookmarkDialogTitle {
            get {
                return ResourceManager.GetString("EditBookmarkDialogTitle", resourceCulture);
            }
        }
        
        public static string EditButton {
            get {
                return ResourceManager.GetString("EditButton", resourceCulture);
            }
        }
        
        public static string EditButtonTooltip {
            get {
                return ResourceManager.GetString("EditButtonTooltip", resourceCulture);
            }
        }
        
        public static string EditColumnsLabel {
            get {
                return ResourceManager.GetString("EditColumnsLabel", resourceCulture);
            }
        }
        
        public static string EditConfigurationSharedDisplayAutoLoginTooltip {
            get {
                return ResourceManager.GetString("EditConfigurationSharedDisplayAutoLoginTooltip", resourceCulture);
            }
        }
        
        public static string EditConfigurationSharedDisplayAutoLoginWarningText {
            get {
                return ResourceManager.GetString("EditConfigurationSharedDisplayAutoLoginWarningText", resourceCulture);
            }
        }
        
        public static string EditConfigurationSharedDisplayNumberTooltip {
            get {
                return ResourceManager.GetString("EditConfigurationSharedDisplayNumberTooltip", resourceCulture);
            }
        }
        
        public static string EditCustomEventDetailsDisabled {
            get {
                return ResourceManager.GetString("EditCustomEventDetailsDisabled", resourceCulture);
            }
        }
        
        public static string EditCustomEventDetailsDisabledMultiSelect {
            get {
                return ResourceManager.GetString("EditCustomEventDetailsDisabledMultiSelect", resourceCulture);
            }
        }
        
        public static string EditCustomFieldTitle {
            get {
                return ResourceManager.GetString("EditCustomFieldTitle", resourceCulture);
            }
        }
        
        public static string EditCustomFieldTooltip {
            get {
                return ResourceManager.GetString("EditCustomFieldTooltip", resourceCulture);
            }
        }
        
        public static string EditDataButton {
            get {
                return ResourceManager.GetString("EditDataButton", resourceCulture);
            }
        }
        
        public static string EditEventDetailConfigurationWindowTitle {
            get {
                return ResourceManager.GetString("EditEventDetailConfigurationWindowTitle", resourceCulture);
            }
        }
        
        public static string EditEventDetailsDialogTitle {
            get {
                return ResourceManager.GetString("EditEventDetailsDialogTitle", resourceCulture);
            }
        }
        
        public static string EditEventDetailsLabel {
            get {
                return ResourceManager.GetString("EditEventDetailsLabel", resourceCulture);
            }
        }
        
        public static string EditFolderTitle {
            get {
                return ResourceManager.GetString("EditFolderTitle", resourceCulture);
            }
        }
        
        public static string EditMap {
            get {
                return ResourceManager.GetString("EditMap", resourceCulture);
            }
        }
        
        public static string EditMapButtonTooltip {
            get {
                return ResourceManager.GetString("EditMapButtonTooltip", resourceCulture);
            }
        }
        
        public static string EditMapsDataSourceGridHeader {
            get {
                return ResourceManager.GetString("EditMapsDataSourceGridHeader", resourceCulture);
            }
        }
        
        public static string EditMapsDataSourceSearchText {
            get {
                return ResourceManager.GetString("EditMapsDataSourceSearchText", resourceCulture);
            }
        }
        
        public static string EditMapsDrawingGridHeader {
            get {
                return ResourceManager.GetString("EditMapsDrawingGridHeader", resourceCulture);
            }
        }
        
        public static string EditMemberSystemTooltip {
            get {
                return ResourceManager.GetString("EditMemberSystemTooltip", resourceCulture);
            }
        }
        
        public static string EditMemberSystemWindowTitle {
            get {
                return ResourceManager.GetString("EditMemberSystemWindowTitle", resourceCulture);
            }
        }
        
        public static string EditModeLabel {
            get {
                return ResourceManager.GetString("EditModeLabel", resourceCulture);
            }
        }
        
        public static string EditMonitorWallInfoDisabledToolTip {
            get {
                return ResourceManager.GetString("EditMonitorWallInfoDisabledToolTip", resourceCulture);
            }
        }
        
        public static string EditMonitorWallInfoToolTip {
            get {
                return ResourceManager.GetString("EditMonitorWallInfoToolTip", resourceCulture);
            }
        }
        
        public static string EditMonitorWallLabel {
            get {
                return ResourceManager.GetString("EditMonitorWallLabel", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionCameraLink {
            get {
                return ResourceManager.GetString("EditMotionDetectionCameraLink", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionCameraType {
            get {
                return ResourceManager.GetString("EditMotionDetectionCameraType", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionContrastSliderLabel {
            get {
                return ResourceManager.GetString("EditMotionDetectionContrastSliderLabel", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionContrastTooltip {
            get {
                return ResourceManager.GetString("EditMotionDetectionContrastTooltip", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionDoneLabel {
            get {
                return ResourceManager.GetString("EditMotionDetectionDoneLabel", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionJumpFailedMessage {
            get {
                return ResourceManager.GetString("EditMotionDetectionJumpFailedMessage", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionJumpFailedTitle {
            get {
                return ResourceManager.GetString("EditMotionDetectionJumpFailedTitle", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionLiveLabel {
            get {
                return ResourceManager.GetString("EditMotionDetectionLiveLabel", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionMinimumDurationFramesLabel {
            get {
                return ResourceManager.GetString("EditMotionDetectionMinimumDurationFramesLabel", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionMinimumDurationSliderLabel {
            get {
                return ResourceManager.GetString("EditMotionDetectionMinimumDurationSliderLabel", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionNoneType {
            get {
                return ResourceManager.GetString("EditMotionDetectionNoneType", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionSaveFailedMessage {
            get {
                return ResourceManager.GetString("EditMotionDetectionSaveFailedMessage", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionSaveFailedTitle {
            get {
                return ResourceManager.GetString("EditMotionDetectionSaveFailedTitle", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionScaleSliderLabel {
            get {
                return ResourceManager.GetString("EditMotionDetectionScaleSliderLabel", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionServerTooltip {
            get {
                return ResourceManager.GetString("EditMotionDetectionServerTooltip", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionServerType {
            get {
                return ResourceManager.GetString("EditMotionDetectionServerType", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionSettingsTitle {
            get {
                return ResourceManager.GetString("EditMotionDetectionSettingsTitle", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionStreamMismatchMessage {
            get {
                return ResourceManager.GetString("EditMotionDetectionStreamMismatchMessage", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionTypeLabel {
            get {
                return ResourceManager.GetString("EditMotionDetectionTypeLabel", resourceCulture);
            }
        }
        
        public static string EditMotionDetectionVideoNotAvailable {
            get {
                return ResourceManager.GetString("EditMotionDetectionVideoNotAvailable", resourceCulture);
            }
        }
        
        public static string EditNotificationSettingsLabel {
            get {
                return ResourceManager.GetString("EditNotificationSettingsLabel", resourceCulture);
            }
        }
        
        public static string EditObjectCounterJumpFailedMessage {
            get {
                return ResourceManager.GetString("EditObjectCounterJumpFailedMessage", resourceCulture);
            }
        }
        
        public static string EditObjectCounterJumpFailedTitle {
            get {
                return ResourceManager.GetString("EditObjectCounterJumpFailedTitle", resourceCulture);
            }
        }
        
        public static string EditObjectCounterLiveLabel {
            get {
                return ResourceManager.GetString("EditObjectCounterLiveLabel", resourceCulture);
            }
        }
        
        public static string EditObjectCounterSaveFailedMessage {
            get {
                return ResourceManager.GetString("EditObjectCounterSaveFailedMessage", resourceCulture);
            }
        }
        
        public static string EditObjectCounterSaveFailedTitle {
            get {
                return ResourceManager.GetString("EditObjectCounterSaveFailedTitle", resourceCulture);
            }
        }
        
        public static string EditObjectCounterSaveLabel {
            get {
                return ResourceManager.GetString("EditObjectCounterSaveLabel", resourceCulture);
            }
        }
        
        public static string EditObjectCounterSettingsTitle {
            get {
                return ResourceManager.GetString("EditObjectCounterSettingsTitle", resourceCulture);
            }
        }
        
        public static string EditObjectCounterVideoNotAvailable {
            get {
                return ResourceManager.GetString("EditObjectCounterVideoNotAvailable", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneJumpFailedMessage {
            get {
                return ResourceManager.GetString("EditObjectInZoneJumpFailedMessage", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneJumpFailedTitle {
            get {
                return ResourceManager.GetString("EditObjectInZoneJumpFailedTitle", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneLiveLabel {
            get {
                return ResourceManager.GetString("EditObjectInZoneLiveLabel", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneSaveFailedMessage {
            get {
                return ResourceManager.GetString("EditObjectInZoneSaveFailedMessage", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneSaveFailedTitle {
            get {
                return ResourceManager.GetString("EditObjectInZoneSaveFailedTitle", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneSaveLabel {
            get {
                return ResourceManager.GetString("EditObjectInZoneSaveLabel", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneSensitivitySliderLabel {
            get {
                return ResourceManager.GetString("EditObjectInZoneSensitivitySliderLabel", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneSensitivityTooltip {
            get {
                return ResourceManager.GetString("EditObjectInZoneSensitivityTooltip", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneSettingsTitle {
            get {
                return ResourceManager.GetString("EditObjectInZoneSettingsTitle", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneSeveritySliderLabel {
            get {
                return ResourceManager.GetString("EditObjectInZoneSeveritySliderLabel", resourceCulture);
            }
        }
        
        public static string EditObjectInZoneVideoNotAvailable {
            get {
                return ResourceManager.GetString("EditObjectInZoneVideoNotAvailable", resourceCulture);
            }
        }
        
        public static string EditPencilClickLabel {
            get {
                return ResourceManager.GetString("EditPencilClickLabel", resourceCulture);
            }
        }
        
        public static string EditRecorderConfigurationToolTip {
            get {
                return ResourceManager.GetString("EditRecorderConfigurationToolTip", resourceCulture);
            }
        }
        
        public static string EditRecordingBehaviorForHeader {
            get {
                return ResourceManager.GetString("EditRecordingBehaviorForHeader", resourceCulture);
            }
        }
        
        public static string EditRecordingBehaviorToolTip {
            get {
                return ResourceManager.GetString("EditRecordingBehaviorToolTip", resourceCulture);
            }
        }
        
        public static string EditRecordingGroupAddedCameraLabel {
            get {
                return ResourceManager.GetString("EditRecordingGroupAddedCameraLabel", resourceCulture);
            }
        }
        
        public static string EditRecordingGroupSelectedSources {
            get {
                return ResourceManager.GetString("EditRecordingGroupSelectedSources", resourceCulture);
            }
        }
        
        public static string EditRecordingGroupWindowHeaderMessage {
            get {
                return ResourceManager.GetString("EditRecordingGroupWindowHeaderMessage", resourceCulture);
            }
        }
        
        public static string EditRecordingGroupWindowHeaderTitle {
            get {
                return ResourceManager.GetString("EditRecordingGroupWindowHeaderTitle", resourceCulture);
            }
        }
        
        public static string EditRecordingInfoToolTip {
            get {
                return ResourceManager.GetString("EditRecordingInfoToolTip", resourceCulture);
            }
        }
        
        public static string EditRecordingScheduleForHeader {
            get {
                return ResourceManager.GetString("EditRecordingScheduleForHeader", resourceCulture);
            }
        }
        
        public static string EditRecordingScheduleWindowTitle {
            get {
                return ResourceManager.GetString("EditRecordingScheduleWindowTitle", resourceCulture);
            }
        }
        
        public static string EditRecordingSourcesTooltip {
            get {
                return ResourceManager.GetString("EditRecordingSourcesTooltip", resourceCulture);
            }
        }
        
        public static string EditResponsesWindowHeaderText {
            get {
                return ResourceManager.GetString("EditResponsesWindowHeaderText", resourceCulture);
            }
        }
        
        public static string EditRetentionLimitSaveFailedMessage {
            get {
                return ResourceManager.GetString("EditRetentionLimitSaveFailedMessage", resourceCulture);
            }
        }
        
        public static string EditRetentionLimitSaveFailedTitle {
            get {
                return ResourceManager.GetString("EditRetentionLimitSaveFailedTitle", resourceCulture);
            }
        }
        
        public static string EditRetentionLimitsDescriptionText {
            get {
                return ResourceManager.GetString("EditRetentionLimitsDescriptionText", resourceCulture);
            }
        }
        
        public static string EditRoleDisabledTooltip {
            get {
                return ResourceManager.GetString("EditRoleDisabledTooltip", resourceCulture);
            }
        }
        
        public static string EditRoleInfoTooltip {
            get {
                return ResourceManager.GetString("EditRoleInfoTooltip", resourceCulture);
            }
        }
        
        public static string EditRoleTooltip {
            get {
                return ResourceManager.GetString("EditRoleTooltip", resourceCulture);
            }
        }
        
        public static string EditRoleWindowHeader {
            get {
                return ResourceManager.GetString("EditRoleWindowHeader", resourceCulture);
            }
        }
        
        public static string EditRoleWindowTitle {
            get {
                return ResourceManager.GetString("EditRoleWindowTitle", resourceCulture);
            }
        }
        
        public static string EditRuleInfoToolTip {
            get {
                return ResourceManager.GetString("EditRuleInfoToolTip", resourceCulture);
            }
        }
        
        public static string EditRuleLabel {
            get {
                return ResourceManager.GetString("EditRuleLabel", resourceCulture);
            }
        }
        
        public static string EditScheduleInfoToolTip {
            get {
                return ResourceManager.GetString("EditScheduleInfoToolTip", resourceCulture);
            }
        }
        
        public static string EditScheduleSourceAllResources {
            get {
                return ResourceManager.GetString("EditScheduleSourceAllResources", resourceCulture);
            }
        }
        
        public static string EditScheduleSourceAllSources {
            get {
                return ResourceManager.GetString("EditScheduleSourceAllSources", resourceCulture);
            }
        }
        
        public static string EditScheduleSourceAssociate {
            get {
                return ResourceManager.GetString("EditScheduleSourceAssociate", resourceCulture);
            }
        }
        
        public static string EditScheduleSourceDone {
            get {
                return ResourceManager.GetString("EditScheduleSourceDone", resourceCulture);
            }
        }
        
        public static string EditScheduleSourceHeaderMessage {
            get {
                return ResourceManager.GetString("EditScheduleSourceHeaderMessage", resourceCulture);
            }
        }
        
        public static string EditScheduleSourceHeaderText {
            get {
                return ResourceManager.GetString("EditScheduleSourceHeaderText", resourceCulture);
            }
        }
        
        public static string EditScheduleSourceSelectResources {
            get {
                return ResourceManager.GetString("EditScheduleSourceSelectResources", resourceCulture);
            }
        }
        
        public static string EditScheduleSourceWindowEmptyLinkedDataSourceMessage {
            get {
                return ResourceManager.GetString("EditScheduleSourceWindowEmptyLinkedDataSourceMessage", resourceCulture);
            }
        }
        
        public static string EditScheduleWindowTitle {
            get {
                return ResourceManager.GetString("EditScheduleWindowTitle", resourceCulture);
            }
        }
        
        public static string EditSiteTooltip {
            get {
                return ResourceManager.GetString("EditSiteTooltip", resourceCulture);
            }
        }
        
        public static string EditSituationTooltip {
            get {
                return ResourceManager.GetString("EditSituationTooltip", resourceCulture);
            }
        }
        
        public static string EditSourceDialogTitle {
            get {
                return ResourceManager.GetString("EditSourceDialogTitle", resourceCulture);
            }
        }
        
        public static string EditSourceMenu {
            get {
                return ResourceManager.GetString("EditSourceMenu", resourceCulture);
            }
        }
        
        public static string EditSourceSaveErrorMessage {
            get {
                return ResourceManager.GetString("EditSourceSaveErrorMessage", resourceCulture);
            }
        }
        
        public static string EditSourcesForRecordingGroupTooltip {
            get {
                return ResourceManager.GetString("EditSourcesForRecordingGroupTooltip", resourceCulture);
            }
        }
        
        public static string EditSystemConnectionTooltip {
            get {
                return ResourceManager.GetString("EditSystemConnectionTooltip", resourceCulture);
            }
        }
        
        public static string EditSystemContextMenuItem {
            get {
                return ResourceManager.GetString("EditSystemContextMenuItem", resourceCulture);
            }
        }
        
        public static string EditSystemsLabel {
            get {
                return ResourceManager.GetString("EditSystemsLabel", resourceCulture);
            }
        }
        
        public static string EditTabButtonText {
            get {
                return ResourceManager.GetString("EditTabButtonText", resourceCulture);
            }
        }
        
        public static string EditThermalEtdSaveFailedMessage {
            get {
                return ResourceManager.GetString("EditThermalEtdSaveFailedMessage", resourceCulture);
            }
        }
        
        public static string EditThermalEtdSaveFailedTitle {
            get {
                return ResourceManager.GetString("EditThermalEtdSaveFailedTitle", resourceCulture);
            }
        }
        
        public static string EditTimeTableDisabledTooltip {
            get {
                return ResourceManager.GetString("EditTimeTableDisabledTooltip", resourceCulture);
            }
        }
        
        public static string EditTimeTableTooltip {
            get {
                return ResourceManager.GetString("EditTimeTableTooltip", resourceCulture);
            }
        }
        
        public static string EditTimeTableWindowTitle {
            get {
                return ResourceManager.GetString("EditTimeTableWindowTitle", resourceCulture);
            }
        }
        
        public static string EditUserConfirmPasswordLabel {
            get {
                return ResourceManager.GetString("EditUserConfirmPasswordLabel", resourceCulture);
            }
        }
        
        public static string EditUserInfoDisabledToolTip {
            get {
                return ResourceManager.GetString("EditUserInfoDisabledToolTip", resourceCulture);
            }
        }
        
        public static string EditUserInfoToolTip {
            get {
                return ResourceManager.GetString("EditUserInfoToolTip", resourceCulture);
            }
        }
        
        public static string EditUserLabel {
            get {
                return ResourceManager.GetString("EditUserLabel", resourceCulture);
            }
        }
        
        public static string EditUserNewPasswordLabel {
            get {
                return ResourceManager.GetString("EditUserNewPasswordLabel", resourceCulture);
            }
        }
        
        public static string EditUserPasswordNotMatchError {
            get {
                return ResourceManager.GetString("EditUserPasswordNotMatchError", resourceCulture);
            }
        }
        
        public static string EditUserPasswordTooShortError {
            get {
                return ResourceManager.GetString("EditUserPasswordTooShortError", resourceCulture);
            }
        }
        
        public static string EditVxSiteInfoTooltip {
            get {
                return ResourceManager.GetString("EditVxSiteInfoTooltip", resourceCulture);
            }
        }
        
        public static string EditVxUserWindowTitle {
            get {
                return ResourceManager.GetString("EditVxUserWindowTitle", resourceCulture);
            }
        }
        
        public static string EditWorkspaceButton {
            get {
                return ResourceManager.GetString("EditWorkspaceButton", resourceCulture);
            }
        }
        
        public static string EleveateConnectionHelpText {
            get {
                return ResourceManager.GetString("EleveateConnectionHelpText", resourceCulture);
            }
        }
        
        public static string EleventAccountStatusLabel {
            get {
                return ResourceManager.GetString("EleventAccountStatusLabel", resourceCulture);
            }
        }
        
        public static string EmailMessageLabel {
            get {
                return ResourceManager.GetString("EmailMessageLabel", resourceCulture);
            }
        }
        
        public static string EmailNotificationInfoTooltip {
            get {
                return ResourceManager.GetString("EmailNotificationInfoTooltip", resourceCulture);
            }
        }
        
        public static string EmailSubjectLabel {
            get {
                return ResourceManager.GetString("EmailSubjectLabel", resourceCulture);
            }
        }
        
        public static string EmailToLabel {
            get {
                return ResourceManager.GetString("EmailToLabel", resourceCulture);
            }
        }
        
        public static string EmployeeTooltipFriendlyName {
            get {
                return ResourceManager.GetString("EmployeeTooltipFriendlyName", resourceCulture);
            }
        }
        
        public static string EmployeeTooltipId {
            get {
                return ResourceManager.GetString("EmployeeTooltipId", resourceCulture);
            }
        }
        
        public static string EmployeeTooltipNote {
            get {
                return ResourceManager.GetString("EmployeeTooltipNote", resourceCulture);
            }
        }
        
        public static string EmployeeTooltipPhoneNumber {
            get {
                return ResourceManager.GetString("EmployeeTooltipPhoneNumber", resourceCulture);
            }
        }
        
        public static string EmptyContentInFilterHintLabel {
            get {
                return ResourceManager.GetString("EmptyContentInFilterHintLabel", resourceCulture);
            }
        }
        
        public static string EmptyDataSourceListMessage {
            get {
                return ResourceManager.GetString("EmptyDataSourceListMessage", resourceCulture);
            }
        }
    }
}
