namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string PrimitivesSerReportFieldTypePERMISSION_SURVEIL_VIDEO_RECORDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_SURVEIL_VIDEO_RECORDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_SURVEIL_VIDEOText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_SURVEIL_VIDEOText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_SYS_RECORDINGText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_SYS_RECORDINGText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePRIVILEGE_PERMISSIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePRIVILEGE_PERMISSIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePRIVILEGE_PRIORITYText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePRIVILEGE_PRIORITYText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePRIVILEGE_RESTRICTEDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePRIVILEGE_RESTRICTEDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePROPERTY_IDSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePROPERTY_IDSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePROPERTY_MODSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePROPERTY_MODSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePROPERTY_OTHERText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePROPERTY_OTHERText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeROLE_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeROLE_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeROLE_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeROLE_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSITUATION_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSITUATION_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSTATUS_HTTPText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSTATUS_HTTPText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSTATUS_RTSPText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSTATUS_RTSPText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSTATUS_SERVICE_STATEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSTATUS_SERVICE_STATEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSYSTEM_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSYSTEM_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSYSTEM_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSYSTEM_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSYSTEM_NUM_AUDIO_DATASOURCESText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSYSTEM_NUM_AUDIO_DATASOURCESText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSYSTEM_NUM_DATASTORAGESText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSYSTEM_NUM_DATASTORAGESText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSYSTEM_NUM_DEVICESText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSYSTEM_NUM_DEVICESText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSYSTEM_NUM_USERSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSYSTEM_NUM_USERSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeSYSTEM_NUM_VIDEO_DATASOURCESText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeSYSTEM_NUM_VIDEO_DATASOURCESText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_EMPLOYEE_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_EMPLOYEE_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_FIRST_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_FIRST_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_LAST_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_LAST_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_NOTEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_NOTEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_PASSWORD_EXPIRATIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_PASSWORD_EXPIRATIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_PHONE_NUMBERText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_PHONE_NUMBERText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeUSER_ROLE_NAMESText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeUSER_ROLE_NAMESText", resourceCulture);
            }
        }
        
        public static string PriorityLabelText {
            get {
                return ResourceManager.GetString("PriorityLabelText", resourceCulture);
            }
        }
        
        public static string PriorityToolTipText {
            get {
                return ResourceManager.GetString("PriorityToolTipText", resourceCulture);
            }
        }
        
        public static string PrivateBookmarkOwnerFormat {
            get {
                return ResourceManager.GetString("PrivateBookmarkOwnerFormat", resourceCulture);
            }
        }
        
        public static string PrivateLabel {
            get {
                return ResourceManager.GetString("PrivateLabel", resourceCulture);
            }
        }
        
        public static string ProceedLabel {
            get {
                return ResourceManager.GetString("ProceedLabel", resourceCulture);
            }
        }
        
        public static string ProcessingEllipsis {
            get {
                return ResourceManager.GetString("ProcessingEllipsis", resourceCulture);
            }
        }
        
        public static string ProfessionalLabel {
            get {
                return ResourceManager.GetString("ProfessionalLabel", resourceCulture);
            }
        }
        
        public static string ProjectedExpiration {
            get {
                return ResourceManager.GetString("ProjectedExpiration", resourceCulture);
            }
        }
        
        public static string ProtectedTooltip {
            get {
                return ResourceManager.GetString("ProtectedTooltip", resourceCulture);
            }
        }
        
        public static string PruningThresholdAfter {
            get {
                return ResourceManager.GetString("PruningThresholdAfter", resourceCulture);
            }
        }
        
        public static string PruningThresholdLabel {
            get {
                return ResourceManager.GetString("PruningThresholdLabel", resourceCulture);
            }
        }
        
        public static string PruningThresholdNever {
            get {
                return ResourceManager.GetString("PruningThresholdNever", resourceCulture);
            }
        }
        
        public static string PruningThresholdNoLimit {
            get {
                return ResourceManager.GetString("PruningThresholdNoLimit", resourceCulture);
            }
        }
        
        public static string PtzCameraLocked {
            get {
                return ResourceManager.GetString("PtzCameraLocked", resourceCulture);
            }
        }
        
        public static string PtzCameraUnavailable {
            get {
                return ResourceManager.GetString("PtzCameraUnavailable", resourceCulture);
            }
        }
        
        public static string PtzCommandFailed {
            get {
                return ResourceManager.GetString("PtzCommandFailed", resourceCulture);
            }
        }
        
        public static string PtzLockedLabel {
            get {
                return ResourceManager.GetString("PtzLockedLabel", resourceCulture);
            }
        }
        
        public static string PtzNeedOverride {
            get {
                return ResourceManager.GetString("PtzNeedOverride", resourceCulture);
            }
        }
        
        public static string PtzUnauthorized {
            get {
                return ResourceManager.GetString("PtzUnauthorized", resourceCulture);
            }
        }
        
        public static string PtzUnavailable {
            get {
                return ResourceManager.GetString("PtzUnavailable", resourceCulture);
            }
        }
        
        public static string PublicBookmarkLabel {
            get {
                return ResourceManager.GetString("PublicBookmarkLabel", resourceCulture);
            }
        }
        
        public static string PythonExitCodeError {
            get {
                return ResourceManager.GetString("PythonExitCodeError", resourceCulture);
            }
        }
        
        public static string PythonInvalidValue {
            get {
                return ResourceManager.GetString("PythonInvalidValue", resourceCulture);
            }
        }
        
        public static string QueryingLabel {
            get {
                return ResourceManager.GetString("QueryingLabel", resourceCulture);
            }
        }
        
        public static string QuestionMark {
            get {
                return ResourceManager.GetString("QuestionMark", resourceCulture);
            }
        }
        
        public static string QuickDiscoveryButton {
            get {
                return ResourceManager.GetString("QuickDiscoveryButton", resourceCulture);
            }
        }
        
        public static string QuickDiscoveryLabel {
            get {
                return ResourceManager.GetString("QuickDiscoveryLabel", resourceCulture);
            }
        }
        
        public static string QuickExport_Custom_ContextMenuButton {
            get {
                return ResourceManager.GetString("QuickExport_Custom_ContextMenuButton", resourceCulture);
            }
        }
        
        public static string QuickExport_Next5Mins_ContextMenuButton {
            get {
                return ResourceManager.GetString("QuickExport_Next5Mins_ContextMenuButton", resourceCulture);
            }
        }
        
        public static string QuickExport_NextMin_ContextMenuButton {
            get {
                return ResourceManager.GetString("QuickExport_NextMin_ContextMenuButton", resourceCulture);
            }
        }
        
        public static string QuickExport_Previous5Mins_ContextMenuButton {
            get {
                return ResourceManager.GetString("QuickExport_Previous5Mins_ContextMenuButton", resourceCulture);
            }
        }
        
        public static string QuickExport_PreviousMin_ContextMenuButton {
            get {
                return ResourceManager.GetString("QuickExport_PreviousMin_ContextMenuButton", resourceCulture);
            }
        }
        
        public static string QuickExportContextMenuButton {
            get {
                return ResourceManager.GetString("QuickExportContextMenuButton", resourceCulture);
            }
        }
        
        public static string QuickLaunchButtonsHint {
            get {
                return ResourceManager.GetString("QuickLaunchButtonsHint", resourceCulture);
            }
        }
        
        public static string RangeLabelFormatString {
            get {
                return ResourceManager.GetString("RangeLabelFormatString", resourceCulture);
            }
        }
        
        public static string RcorderAssignWithMultipleDataSourcesTooltipFormat {
            get {
                return ResourceManager.GetString("RcorderAssignWithMultipleDataSourcesTooltipFormat", resourceCulture);
            }
        }
        
        public static string RealNameLabel {
            get {
                return ResourceManager.GetString("RealNameLabel", resourceCulture);
            }
        }
        
        public static string ReassignButtonLabel {
            get {
                return ResourceManager.GetString("ReassignButtonLabel", resourceCulture);
            }
        }
        
        public static string ReassignShortcut {
            get {
                return ResourceManager.GetString("ReassignShortcut", resourceCulture);
            }
        }
        
        public static string ReassignShortcutConclusion {
            get {
                return ResourceManager.GetString("ReassignShortcutConclusion", resourceCulture);
            }
        }
        
        public static string ReassignShortcutMessage {
            get {
                return ResourceManager.GetString("ReassignShortcutMessage", resourceCulture);
            }
        }
        
        public static string RebootCamerasLabel {
            get {
                return ResourceManager.GetString("RebootCamerasLabel", resourceCulture);
            }
        }
        
        public static string RebootCamerasMessage {
            get {
                return ResourceManager.GetString("RebootCamerasMessage", resourceCulture);
            }
        }
        
        public static string RebootingCamerasMessage {
            get {
                return ResourceManager.GetString("RebootingCamerasMessage", resourceCulture);
            }
        }
        
        public static string RecallWorkspaceWarning {
            get {
                return ResourceManager.GetString("RecallWorkspaceWarning", resourceCulture);
            }
        }
        
        public static string RecallWorkspaceWarningTitle {
            get {
                return ResourceManager.GetString("RecallWorkspaceWarningTitle", resourceCulture);
            }
        }
        
        public static string ReclaimAdvancedAnalyticsMenuItem {
            get {
                return ResourceManager.GetString("ReclaimAdvancedAnalyticsMenuItem", resourceCulture);
            }
        }
        
        public static string ReclaimAdvancedAnalyticsMultiMenuItem {
            get {
                return ResourceManager.GetString("ReclaimAdvancedAnalyticsMultiMenuItem", resourceCulture);
            }
        }
        
        public static string ReclaimAllMenuItem {
            get {
                return ResourceManager.GetString("ReclaimAllMenuItem", resourceCulture);
            }
        }
        
        public static string ReclaimLicenseMenuItem {
            get {
                return ResourceManager.GetString("ReclaimLicenseMenuItem", resourceCulture);
            }
        }
        
        public static string ReclaimLicensesConfirmationTitle {
            get {
                return ResourceManager.GetString("ReclaimLicensesConfirmationTitle", resourceCulture);
            }
        }
        
        public static string ReclaimDranetiaVideoAnalyticsMenuItem {
            get {
                return ResourceManager.GetString("ReclaimDranetiaVideoAnalyticsMenuItem", resourceCulture);
            }
        }
        
        public static string ReclaimDranetiaVideoAnalyticsMultiMenuItem {
            get {
                return ResourceManager.GetString("ReclaimDranetiaVideoAnalyticsMultiMenuItem", resourceCulture);
            }
        }
        
        public static string RecordAllCamerasInGroupLabel {
            get {
                return ResourceManager.GetString("RecordAllCamerasInGroupLabel", resourceCulture);
            }
        }
        
        public static string RecordAllCamerasLabel {
            get {
                return ResourceManager.GetString("RecordAllCamerasLabel", resourceCulture);
            }
        }
        
        public static string RecordAllNCamerasLabel {
            get {
                return ResourceManager.GetString("RecordAllNCamerasLabel", resourceCulture);
            }
        }
        
        public static string RecordCameraGeneratingEventLabel {
            get {
                return ResourceManager.GetString("RecordCameraGeneratingEventLabel", resourceCulture);
            }
        }
        
        public static string RecordedLabel {
            get {
                return ResourceManager.GetString("RecordedLabel", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentContent {
            get {
                return ResourceManager.GetString("RecorderAssignmentContent", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentForAllNSMMixedClosedAuthenticatedSelectionMessage {
            get {
                return ResourceManager.GetString("RecorderAssignmentForAllNSMMixedClosedAuthenticatedSelectionMessage", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentForAllNSMMixedSelectionMessage {
            get {
                return ResourceManager.GetString("RecorderAssignmentForAllNSMMixedSelectionMessage", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentForAllNSMNonDranetiaSelectionMessage {
            get {
                return ResourceManager.GetString("RecorderAssignmentForAllNSMNonDranetiaSelectionMessage", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentForMixedClosedAuthenticationSelectionMessage {
            get {
                return ResourceManager.GetString("RecorderAssignmentForMixedClosedAuthenticationSelectionMessage", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentForMixedSelectionMessage {
            get {
                return ResourceManager.GetString("RecorderAssignmentForMixedSelectionMessage", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentForNonDranetiaNoRecorderExistMessage {
            get {
                return ResourceManager.GetString("RecorderAssignmentForNonDranetiaNoRecorderExistMessage", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentForNonDranetiaSelectionMessage {
            get {
                return ResourceManager.GetString("RecorderAssignmentForNonDranetiaSelectionMessage", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentInfoText {
            get {
                return ResourceManager.GetString("RecorderAssignmentInfoText", resourceCulture);
            }
        }
        
        public static string RecorderAssignmentWindowTitle {
            get {
                return ResourceManager.GetString("RecorderAssignmentWindowTitle", resourceCulture);
            }
        }
        
        public static string RecorderBackfillAttemptIntervalFormatString {
            get {
                return ResourceManager.GetString("RecorderBackfillAttemptIntervalFormatString", resourceCulture);
            }
        }
        
        public static string RecorderConfigurationLabel {
            get {
                return ResourceManager.GetString("RecorderConfigurationLabel", resourceCulture);
            }
        }
        
        public static string RecorderConfigurationStreamsToRecordToolTip {
            get {
                return ResourceManager.GetString("RecorderConfigurationStreamsToRecordToolTip", resourceCulture);
            }
        }
        
        public static string RecorderDeleteRecordingsAfterLabel {
            get {
                return ResourceManager.GetString("RecorderDeleteRecordingsAfterLabel", resourceCulture);
            }
        }
        
        public static string RecorderDriverAssignmentWarning {
            get {
                return ResourceManager.GetString("RecorderDriverAssignmentWarning", resourceCulture);
            }
        }
        
        public static string RecorderFilterHint {
            get {
                return ResourceManager.GetString("RecorderFilterHint", resourceCulture);
            }
        }
        
        public static string RecorderFilterTextBoxTooltip {
            get {
                return ResourceManager.GetString("RecorderFilterTextBoxTooltip", resourceCulture);
            }
        }
        
        public static string RecorderLabel {
            get {
                return ResourceManager.GetString("RecorderLabel", resourceCulture);
            }
        }
        
        public static string RecorderNameLabel {
            get {
                return ResourceManager.GetString("RecorderNameLabel", resourceCulture);
            }
        }
        
        public static string RecorderNoPruningThresholdFormat {
            get {
                return ResourceManager.GetString("RecorderNoPruningThresholdFormat", resourceCulture);
            }
        }
        
        public static string RecorderNoRetentionLimitFormat {
            get {
                return ResourceManager.GetString("RecorderNoRetentionLimitFormat", resourceCulture);
            }
        }
        
        public static string RecorderPruningThresholdFormat {
            get {
                return ResourceManager.GetString("RecorderPruningThresholdFormat", resourceCulture);
            }
        }
        
        public static string RecorderRetentionDaysFormat {
            get {
                return ResourceManager.GetString("RecorderRetentionDaysFormat", resourceCulture);
            }
        }
        
        public static string RecorderRetentionLimitFormat {
            get {
                return ResourceManager.GetString("RecorderRetentionLimitFormat", resourceCulture);
            }
        }
        
        public static string RecorderRetentionNoLimit {
            get {
                return ResourceManager.GetString("RecorderRetentionNoLimit", resourceCulture);
            }
        }
        
        public static string RecordersLabel {
            get {
                return ResourceManager.GetString("RecordersLabel", resourceCulture);
            }
        }
        
        public static string RecordersListInfoTooltip {
            get {
                return ResourceManager.GetString("RecordersListInfoTooltip", resourceCulture);
            }
        }
        
        public static string RecorderTypeToolTipFormat {
            get {
                return ResourceManager.GetString("RecorderTypeToolTipFormat", resourceCulture);
            }
        }
        
        public static string RecordingAndRetentionTitle {
            get {
                return ResourceManager.GetString("RecordingAndRetentionTitle", resourceCulture);
            }
        }
        
        public static string RecordingBehaviorsLabel {
            get {
                return ResourceManager.GetString("RecordingBehaviorsLabel", resourceCulture);
            }
        }
        
        public static string RecordingFilter {
            get {
                return ResourceManager.GetString("RecordingFilter", resourceCulture);
            }
        }
        
        public static string RecordingFilterLabel {
            get {
                return ResourceManager.GetString("RecordingFilterLabel", resourceCulture);
            }
        }
        
        public static string RecordingFilterTooltip {
            get {
                return ResourceManager.GetString("RecordingFilterTooltip", resourceCulture);
            }
        }
        
        public static string RecordingFrameRateLabel {
            get {
                return ResourceManager.GetString("RecordingFrameRateLabel", resourceCulture);
            }
        }
        
        public static string RecordingGroupCameraInToolTip {
            get {
                return ResourceManager.GetString("RecordingGroupCameraInToolTip", resourceCulture);
            }
        }
        
        public static string RecordingGroupCamerasInToolTip {
            get {
                return ResourceManager.GetString("RecordingGroupCamerasInToolTip", resourceCulture);
            }
        }
        
        public static string RecordingGroupNameLabel {
            get {
                return ResourceManager.GetString("RecordingGroupNameLabel", resourceCulture);
            }
        }
        
        public static string RecordingGroupsInformation {
            get {
                return ResourceManager.GetString("RecordingGroupsInformation", resourceCulture);
            }
        }
        
        public static string RecordingGroupsLabel {
            get {
                return ResourceManager.GetString("RecordingGroupsLabel", resourceCulture);
            }
        }
        
        public static string RecordingGroupSourcesSelectedInfo {
            get {
                return ResourceManager.GetString("RecordingGroupSourcesSelectedInfo", resourceCulture);
            }
        }
        
        public static string RecordingGroupSourcesSelectionIdColumnHeader {
            get {
                return ResourceManager.GetString("RecordingGroupSourcesSelectionIdColumnHeader", resourceCulture);
            }
        }
        
        public static string RecordingLabel {
            get {
                return ResourceManager.GetString("RecordingLabel", resourceCulture);
            }
        }
        
        public static string RecordingModeTriggersLabel {
            get {
                return ResourceManager.GetString("RecordingModeTriggersLabel", resourceCulture);
            }
        }
        
        public static string RecordingRetentionDaysLabel {
            get {
                return ResourceManager.GetString("RecordingRetentionDaysLabel", resourceCulture);
            }
        }
        
        public static string RecordingRetentionLimitsHeader {
            get {
                return ResourceManager.GetString("RecordingRetentionLimitsHeader", resourceCulture);
            }
        }
        
        public static string RecordingScheduleNameLabel {
            get {
                return ResourceManager.GetString("RecordingScheduleNameLabel", resourceCulture);
            }
        }
        
        public static string RecordingSchedulesInformation {
            get {
                return ResourceManager.GetString("RecordingSchedulesInformation", resourceCulture);
            }
        }
        
        public static string RecordingSchedulesLabel {
            get {
                return ResourceManager.GetString("RecordingSchedulesLabel", resourceCulture);
            }
        }
        
        public static string RecordingTabLabel {
            get {
                return ResourceManager.GetString("RecordingTabLabel", resourceCulture);
            }
        }
        
        public static string RecordingTabSchedulesSubTabLabel {
            get {
                return ResourceManager.GetString("RecordingTabSchedulesSubTabLabel", resourceCulture);
            }
        }
        
        public static string RecordingToLabel {
            get {
                return ResourceManager.GetString("RecordingToLabel", resourceCulture);
            }
        }
        
        public static string RecordingTriggerLabel {
            get {
                return ResourceManager.GetString("RecordingTriggerLabel", resourceCulture);
            }
        }
        
        public static string RecurrenceDailyLabel {
            get {
                return ResourceManager.GetString("RecurrenceDailyLabel", resourceCulture);
            }
        }
        
        public static string RecurrenceHourlyLabel {
            get {
                return ResourceManager.GetString("RecurrenceHourlyLabel", resourceCulture);
            }
        }
        
        public static string RecurrenceWeeklyLabel {
            get {
                return ResourceManager.GetString("RecurrenceWeeklyLabel", resourceCulture);
            }
        }
        
        public static string ReduceDataSourceFrameratePruningLabel {
            get {
                return ResourceManager.GetString("ReduceDataSourceFrameratePruningLabel", resourceCulture);
            }
        }
        
        public static string ReducedFrameRateLabel {
            get {
                return ResourceManager.GetString("ReducedFrameRateLabel", resourceCulture);
            }
        }
        
        public static string ReducedFramerateTooltip {
            get {
                return ResourceManager.GetString("ReducedFramerateTooltip", resourceCulture);
            }
        }
        
        public static string ReducedLabel {
            get {
                return ResourceManager.GetString("ReducedLabel", resourceCulture);
            }
        }
        
        public static string ReduceFramerateAfterLabel {
            get {
                return ResourceManager.GetString("ReduceFramerateAfterLabel", resourceCulture);
            }
        }
        
        public static string ReduceFramerateAfterPruningThresholdInformation {
            get {
                return ResourceManager.GetString("ReduceFramerateAfterPruningThresholdInformation", resourceCulture);
            }
        }
        
        public static string ReduceRecorderFrameratePruningLabel {
            get {
                return ResourceManager.GetString("ReduceRecorderFrameratePruningLabel", resourceCulture);
            }
        }
        
        public static string ReEnterNewPasswordLabel {
            get {
                return ResourceManager.GetString("ReEnterNewPasswordLabel", resourceCulture);
            }
        }
        
        public static string RefreshBookmarkListTooltip {
            get {
                return ResourceManager.GetString("RefreshBookmarkListTooltip", resourceCulture);
            }
        }
        
        public static string RefreshBookmarksButtonLabel {
            get {
                return ResourceManager.GetString("RefreshBookmarksButtonLabel", resourceCulture);
            }
        }
        
        public static string RefreshButtonLabel {
            get {
                return ResourceManager.GetString("RefreshButtonLabel", resourceCulture);
            }
        }
        
        public static string RefreshLabel {
            get {
                return ResourceManager.GetString("RefreshLabel", resourceCulture);
            }
        }
        
        public static string RefreshMemberSystemTooltip {
            get {
                return ResourceManager.GetString("RefreshMemberSystemTooltip", resourceCulture);
            }
        }
        
        public static string RefreshPatternsAndPresetsText {
            get {
                return ResourceManager.GetString("RefreshPatternsAndPresetsText", resourceCulture);
            }
        }
        
        public static string RefreshSourceListTooltip {
            get {
                return ResourceManager.GetString("RefreshSourceListTooltip", resourceCulture);
            }
        }
        
        public static string RefreshSystemsListTooltip {
            get {
                return ResourceManager.GetString("RefreshSystemsListTooltip", resourceCulture);
            }
        }
        
        public static string RefreshTooltip {
            get {
                return ResourceManager.GetString("RefreshTooltip", resourceCulture);
            }
        }
        
        public static string RelayOutputFilterHint {
            get {
                return ResourceManager.GetString("RelayOutputFilterHint", resourceCulture);
            }
        }
        
        public static string RelayOutputsFilterTextBoxTooltip {
            get {
                return ResourceManager.GetString("RelayOutputsFilterTextBoxTooltip", resourceCulture);
            }
        }
        
        public static string RelaysAndAuxMenuItem {
            get {
                return ResourceManager.GetString("RelaysAndAuxMenuItem", resourceCulture);
            }
        }
        
        public static string RelaysLabel {
            get {
                return ResourceManager.GetString("RelaysLabel", resourceCulture);
            }
        }
        
        public static string RelaysMenuItem {
            get {
                return ResourceManager.GetString("RelaysMenuItem", resourceCulture);
            }
        }
        
        public static string RelayText {
            get {
                return ResourceManager.GetString("RelayText", resourceCulture);
            }
        }
        
        public static string RelcaimLicensesConfirmationMessage {
            get {
                return ResourceManager.GetString("RelcaimLicensesConfirmationMessage", resourceCulture);
            }
        }
        
        public static string RemoveAllText {
            get {
                return ResourceManager.GetString("RemoveAllText", resourceCulture);
            }
        }
        
        public static string RemoveButton {
            get {
                return ResourceManager.GetString("RemoveButton", resourceCulture);
            }
        }
        
        public static string RemoveCamerasFromRecorderMsg {
            get {
                return ResourceManager.GetString("RemoveCamerasFromRecorderMsg", resourceCulture);
            }
        }
        
        public static string RemoveCamerasFromRecorderTitle {
            get {
                return ResourceManager.GetString("RemoveCamerasFromRecorderTitle", resourceCulture);
            }
        }
        
        public static string RemoveDeviceButtonTooltip {
            get {
                return ResourceManager.GetString("RemoveDeviceButtonTooltip", resourceCulture);
            }
        }
        
        public static string RemoveDeviceConfirmationHeader {
            get {
                return ResourceManager.GetString("RemoveDeviceConfirmationHeader", resourceCulture);
            }
        }
        
        public static string RemoveDeviceFromSystemButtonTooltip {
            get {
                return ResourceManager.GetString("RemoveDeviceFromSystemButtonTooltip", resourceCulture);
            }
        }
        
        public static string RemoveDeviceLabel {
            get {
                return ResourceManager.GetString("RemoveDeviceLabel", resourceCulture);
            }
        }
        
        public static string RemoveEntitlementTooltip {
            get {
                return ResourceManager.GetString("RemoveEntitlementTooltip", resourceCulture);
            }
        }
        
        public static string RemoveFileInfoHeader {
            get {
                return ResourceManager.GetString("RemoveFileInfoHeader", resourceCulture);
            }
        }
        
        public static string RemoveFileInfoMessage {
            get {
                return ResourceManager.GetString("RemoveFileInfoMessage", resourceCulture);
            }
        }
        
        public static string RemoveFromVxSystem {
            get {
                return ResourceManager.GetString("RemoveFromVxSystem", resourceCulture);
            }
        }
        
        public static string RemoveFromVxToolbox {
            get {
                return ResourceManager.GetString("RemoveFromVxToolbox", resourceCulture);
            }
        }
        
        public static string RemoveHostnamesButtonLabel {
            get {
                return ResourceManager.GetString("RemoveHostnamesButtonLabel", resourceCulture);
            }
        }
        
        public static string RemoveMemberConfirmationDescription {
            get {
                return ResourceManager.GetString("RemoveMemberConfirmationDescription", resourceCulture);
            }
        }
        
        public static string RemoveMemberConfirmationHeader {
            get {
                return ResourceManager.GetString("RemoveMemberConfirmationHeader", resourceCulture);
            }
        }
        
        public static string RemoveMemberSystemTooltip {
            get {
                return ResourceManager.GetString("RemoveMemberSystemTooltip", resourceCulture);
            }
        }
        
        public static string RemoveReportToolTip {
            get {
                return ResourceManager.GetString("RemoveReportToolTip", resourceCulture);
            }
        }
    }
}
