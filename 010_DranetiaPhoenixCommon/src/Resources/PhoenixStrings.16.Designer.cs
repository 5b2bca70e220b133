namespace Dranetia.Phoenix.Common.Resources
{
    public partial class PhoenixStrings
    {
        
        public static string RemoveRoleFromUserTooltip {
            get {
                return ResourceManager.GetString("RemoveRoleFromUserTooltip", resourceCulture);
            }
        }
        
        public static string RemoveTimeTableFromGroupConfirmationDescriptionLine1 {
            get {
                return ResourceManager.GetString("RemoveTimeTableFromGroupConfirmationDescriptionLine1", resourceCulture);
            }
        }
        
        public static string RemoveTimeTableFromGroupConfirmationDescriptionLine2 {
            get {
                return ResourceManager.GetString("RemoveTimeTableFromGroupConfirmationDescriptionLine2", resourceCulture);
            }
        }
        
        public static string RemoveTimeTableFromGroupConfirmationHeader {
            get {
                return ResourceManager.GetString("RemoveTimeTableFromGroupConfirmationHeader", resourceCulture);
            }
        }
        
        public static string RemoveTimeTablesFromGroupConfirmationDescriptionLine1 {
            get {
                return ResourceManager.GetString("RemoveTimeTablesFromGroupConfirmationDescriptionLine1", resourceCulture);
            }
        }
        
        public static string RemoveTimeTablesFromGroupConfirmationDescriptionLine2 {
            get {
                return ResourceManager.GetString("RemoveTimeTablesFromGroupConfirmationDescriptionLine2", resourceCulture);
            }
        }
        
        public static string RemoveTimeTablesFromGroupConfirmationHeader {
            get {
                return ResourceManager.GetString("RemoveTimeTablesFromGroupConfirmationHeader", resourceCulture);
            }
        }
        
        public static string RenameInvestigationDialogTitle {
            get {
                return ResourceManager.GetString("RenameInvestigationDialogTitle", resourceCulture);
            }
        }
        
        public static string RenameSelectedLabel {
            get {
                return ResourceManager.GetString("RenameSelectedLabel", resourceCulture);
            }
        }
        
        public static string ReplaceAllCellsRadioButton {
            get {
                return ResourceManager.GetString("ReplaceAllCellsRadioButton", resourceCulture);
            }
        }
        
        public static string ReplaceButtonText {
            get {
                return ResourceManager.GetString("ReplaceButtonText", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceConfirmationTextFormat {
            get {
                return ResourceManager.GetString("ReplaceDeviceConfirmationTextFormat", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceDialogTitle {
            get {
                return ResourceManager.GetString("ReplaceDeviceDialogTitle", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceFailedGeneric {
            get {
                return ResourceManager.GetString("ReplaceDeviceFailedGeneric", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceFailedNoDevice {
            get {
                return ResourceManager.GetString("ReplaceDeviceFailedNoDevice", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceFailedNotSupported {
            get {
                return ResourceManager.GetString("ReplaceDeviceFailedNotSupported", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceFailedSpecificFormat {
            get {
                return ResourceManager.GetString("ReplaceDeviceFailedSpecificFormat", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceHeader {
            get {
                return ResourceManager.GetString("ReplaceDeviceHeader", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceNsmWarningFormat {
            get {
                return ResourceManager.GetString("ReplaceDeviceNsmWarningFormat", resourceCulture);
            }
        }
        
        public static string ReplaceDeviceSearchHeader {
            get {
                return ResourceManager.GetString("ReplaceDeviceSearchHeader", resourceCulture);
            }
        }
        
        public static string ReplaceExistingMapLabel {
            get {
                return ResourceManager.GetString("ReplaceExistingMapLabel", resourceCulture);
            }
        }
        
        public static string ReplaceLabel {
            get {
                return ResourceManager.GetString("ReplaceLabel", resourceCulture);
            }
        }
        
        public static string ReplaceListLabel {
            get {
                return ResourceManager.GetString("ReplaceListLabel", resourceCulture);
            }
        }
        
        public static string ReplaceListWarningText {
            get {
                return ResourceManager.GetString("ReplaceListWarningText", resourceCulture);
            }
        }
        
        public static string ReplaceMapFile {
            get {
                return ResourceManager.GetString("ReplaceMapFile", resourceCulture);
            }
        }
        
        public static string ReplaceNextCell {
            get {
                return ResourceManager.GetString("ReplaceNextCell", resourceCulture);
            }
        }
        
        public static string ReplaceOnlyEmptyCellsRadioButton {
            get {
                return ResourceManager.GetString("ReplaceOnlyEmptyCellsRadioButton", resourceCulture);
            }
        }
        
        public static string ReportAddedSourceHeader {
            get {
                return ResourceManager.GetString("ReportAddedSourceHeader", resourceCulture);
            }
        }
        
        public static string ReportCountingLineAvailableItemsTitle {
            get {
                return ResourceManager.GetString("ReportCountingLineAvailableItemsTitle", resourceCulture);
            }
        }
        
        public static string ReportCountingLinesIntervalDescription {
            get {
                return ResourceManager.GetString("ReportCountingLinesIntervalDescription", resourceCulture);
            }
        }
        
        public static string ReportCountingLinesIntervalHeader {
            get {
                return ResourceManager.GetString("ReportCountingLinesIntervalHeader", resourceCulture);
            }
        }
        
        public static string ReportDownloadFailureMessage {
            get {
                return ResourceManager.GetString("ReportDownloadFailureMessage", resourceCulture);
            }
        }
        
        public static string ReportExportFailureHeader {
            get {
                return ResourceManager.GetString("ReportExportFailureHeader", resourceCulture);
            }
        }
        
        public static string ReportExportFailureMessage {
            get {
                return ResourceManager.GetString("ReportExportFailureMessage", resourceCulture);
            }
        }
        
        public static string ReportFilterTooltip {
            get {
                return ResourceManager.GetString("ReportFilterTooltip", resourceCulture);
            }
        }
        
        public static string ReportFormatLabel {
            get {
                return ResourceManager.GetString("ReportFormatLabel", resourceCulture);
            }
        }
        
        public static string ReportGenerationStatusHeader {
            get {
                return ResourceManager.GetString("ReportGenerationStatusHeader", resourceCulture);
            }
        }
        
        public static string ReportNameLabel {
            get {
                return ResourceManager.GetString("ReportNameLabel", resourceCulture);
            }
        }
        
        public static string ReportReadyStatusText {
            get {
                return ResourceManager.GetString("ReportReadyStatusText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterCOUNTING_LINESText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterCOUNTING_LINESText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterDATASOURCEText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterDATASOURCEText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterDATASTORAGEText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterDATASTORAGEText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterDEVICEText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterDEVICEText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterDRAWINGText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterDRAWINGText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterNONEText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterNONEText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterRELAYOUTPUTText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterRELAYOUTPUTText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterROLEText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterROLEText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterSITUATIONText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterSITUATIONText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterUSER_ACTIONText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterUSER_ACTIONText", resourceCulture);
            }
        }
        
        public static string ReportsDataTypeFilterUSERText {
            get {
                return ResourceManager.GetString("ReportsDataTypeFilterUSERText", resourceCulture);
            }
        }
        
        public static string ReportSelectedSourceListHeader {
            get {
                return ResourceManager.GetString("ReportSelectedSourceListHeader", resourceCulture);
            }
        }
        
        public static string ReportsIntervalRangeONE_DAYText {
            get {
                return ResourceManager.GetString("ReportsIntervalRangeONE_DAYText", resourceCulture);
            }
        }
        
        public static string ReportsIntervalRangeONE_HOURText {
            get {
                return ResourceManager.GetString("ReportsIntervalRangeONE_HOURText", resourceCulture);
            }
        }
        
        public static string ReportsIntervalRangeONE_MONTHText {
            get {
                return ResourceManager.GetString("ReportsIntervalRangeONE_MONTHText", resourceCulture);
            }
        }
        
        public static string ReportsIntervalRangeONE_WEEKText {
            get {
                return ResourceManager.GetString("ReportsIntervalRangeONE_WEEKText", resourceCulture);
            }
        }
        
        public static string ReportSourceEmptyMesssage {
            get {
                return ResourceManager.GetString("ReportSourceEmptyMesssage", resourceCulture);
            }
        }
        
        public static string ReportSourceSelectionErrorMessage {
            get {
                return ResourceManager.GetString("ReportSourceSelectionErrorMessage", resourceCulture);
            }
        }
        
        public static string ReportSourceSelectionStatusMessage {
            get {
                return ResourceManager.GetString("ReportSourceSelectionStatusMessage", resourceCulture);
            }
        }
        
        public static string ReportsReportFormatTypeCSVText {
            get {
                return ResourceManager.GetString("ReportsReportFormatTypeCSVText", resourceCulture);
            }
        }
        
        public static string ReportsReportTimeRangeTypeCUSTOMText {
            get {
                return ResourceManager.GetString("ReportsReportTimeRangeTypeCUSTOMText", resourceCulture);
            }
        }
        
        public static string ReportsReportTimeRangeTypeLAST_24_HOURSText {
            get {
                return ResourceManager.GetString("ReportsReportTimeRangeTypeLAST_24_HOURSText", resourceCulture);
            }
        }
        
        public static string ReportsReportTimeRangeTypeLAST_MONTHText {
            get {
                return ResourceManager.GetString("ReportsReportTimeRangeTypeLAST_MONTHText", resourceCulture);
            }
        }
        
        public static string ReportsReportTimeRangeTypeLAST_WEEKText {
            get {
                return ResourceManager.GetString("ReportsReportTimeRangeTypeLAST_WEEKText", resourceCulture);
            }
        }
        
        public static string ReportsReportTimeRangeTypeLAST_YEARText {
            get {
                return ResourceManager.GetString("ReportsReportTimeRangeTypeLAST_YEARText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeCAMERA_ROLE_ACCESSText {
            get {
                return ResourceManager.GetString("ReportsReportTypeCAMERA_ROLE_ACCESSText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeCAMERAText {
            get {
                return ResourceManager.GetString("ReportsReportTypeCAMERAText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeDEVICEText {
            get {
                return ResourceManager.GetString("ReportsReportTypeDEVICEText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeEVENTText {
            get {
                return ResourceManager.GetString("ReportsReportTypeEVENTText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeLICENSEText {
            get {
                return ResourceManager.GetString("ReportsReportTypeLICENSEText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeLINE_COUNTText {
            get {
                return ResourceManager.GetString("ReportsReportTypeLINE_COUNTText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeNONEText {
            get {
                return ResourceManager.GetString("ReportsReportTypeNONEText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeRECORDING_GAPText {
            get {
                return ResourceManager.GetString("ReportsReportTypeRECORDING_GAPText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeROLEText {
            get {
                return ResourceManager.GetString("ReportsReportTypeROLEText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeSTORAGEText {
            get {
                return ResourceManager.GetString("ReportsReportTypeSTORAGEText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeSYSTEM_STATUSText {
            get {
                return ResourceManager.GetString("ReportsReportTypeSYSTEM_STATUSText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeUSER_ACTIONText {
            get {
                return ResourceManager.GetString("ReportsReportTypeUSER_ACTIONText", resourceCulture);
            }
        }
        
        public static string ReportsReportTypeUSERText {
            get {
                return ResourceManager.GetString("ReportsReportTypeUSERText", resourceCulture);
            }
        }
        
        public static string ReportsResourceSelectionALLText {
            get {
                return ResourceManager.GetString("ReportsResourceSelectionALLText", resourceCulture);
            }
        }
        
        public static string ReportsResourceSelectionSELECTEDText {
            get {
                return ResourceManager.GetString("ReportsResourceSelectionSELECTEDText", resourceCulture);
            }
        }
        
        public static string ReportsTabMainHeader {
            get {
                return ResourceManager.GetString("ReportsTabMainHeader", resourceCulture);
            }
        }
        
        public static string ReportsWeeklyRecurTypeEVERY_FRIDAYText {
            get {
                return ResourceManager.GetString("ReportsWeeklyRecurTypeEVERY_FRIDAYText", resourceCulture);
            }
        }
        
        public static string ReportsWeeklyRecurTypeEVERY_MONDAYText {
            get {
                return ResourceManager.GetString("ReportsWeeklyRecurTypeEVERY_MONDAYText", resourceCulture);
            }
        }
        
        public static string ReportsWeeklyRecurTypeEVERY_SATURDAYText {
            get {
                return ResourceManager.GetString("ReportsWeeklyRecurTypeEVERY_SATURDAYText", resourceCulture);
            }
        }
        
        public static string ReportsWeeklyRecurTypeEVERY_SUNDAYText {
            get {
                return ResourceManager.GetString("ReportsWeeklyRecurTypeEVERY_SUNDAYText", resourceCulture);
            }
        }
        
        public static string ReportsWeeklyRecurTypeEVERY_THURSDAYText {
            get {
                return ResourceManager.GetString("ReportsWeeklyRecurTypeEVERY_THURSDAYText", resourceCulture);
            }
        }
        
        public static string ReportsWeeklyRecurTypeEVERY_TUESDAYText {
            get {
                return ResourceManager.GetString("ReportsWeeklyRecurTypeEVERY_TUESDAYText", resourceCulture);
            }
        }
        
        public static string ReportsWeeklyRecurTypeEVERY_WEDNESDAYText {
            get {
                return ResourceManager.GetString("ReportsWeeklyRecurTypeEVERY_WEDNESDAYText", resourceCulture);
            }
        }
        
        public static string ReportTemplateNameExistsText {
            get {
                return ResourceManager.GetString("ReportTemplateNameExistsText", resourceCulture);
            }
        }
        
        public static string ReportTemplateNotExistText {
            get {
                return ResourceManager.GetString("ReportTemplateNotExistText", resourceCulture);
            }
        }
        
        public static string ReportTypeLabel {
            get {
                return ResourceManager.GetString("ReportTypeLabel", resourceCulture);
            }
        }
        
        public static string ReportTypeNotSupportFilter {
            get {
                return ResourceManager.GetString("ReportTypeNotSupportFilter", resourceCulture);
            }
        }
        
        public static string RepositionPresetButtonTooltip {
            get {
                return ResourceManager.GetString("RepositionPresetButtonTooltip", resourceCulture);
            }
        }
        
        public static string RepositionPresetConfirmationText {
            get {
                return ResourceManager.GetString("RepositionPresetConfirmationText", resourceCulture);
            }
        }
        
        public static string RepositionPresetConfirmationTitle {
            get {
                return ResourceManager.GetString("RepositionPresetConfirmationTitle", resourceCulture);
            }
        }
        
        public static string RepositionPresetErrorText {
            get {
                return ResourceManager.GetString("RepositionPresetErrorText", resourceCulture);
            }
        }
        
        public static string RepositionPresetErrorTitle {
            get {
                return ResourceManager.GetString("RepositionPresetErrorTitle", resourceCulture);
            }
        }
        
        public static string RequestConnectionBtnLabel {
            get {
                return ResourceManager.GetString("RequestConnectionBtnLabel", resourceCulture);
            }
        }
        
        public static string RequestConnectionButtonTooltip {
            get {
                return ResourceManager.GetString("RequestConnectionButtonTooltip", resourceCulture);
            }
        }
        
        public static string RequiresAck {
            get {
                return ResourceManager.GetString("RequiresAck", resourceCulture);
            }
        }
        
        public static string RequiresLicenseForUse {
            get {
                return ResourceManager.GetString("RequiresLicenseForUse", resourceCulture);
            }
        }
        
        public static string RequiresPermissionTooltip {
            get {
                return ResourceManager.GetString("RequiresPermissionTooltip", resourceCulture);
            }
        }
        
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        public static string ResetAllDialogWarningsLabel {
            get {
                return ResourceManager.GetString("ResetAllDialogWarningsLabel", resourceCulture);
            }
        }
        
        public static string ResetCertificateErrorMessage {
            get {
                return ResourceManager.GetString("ResetCertificateErrorMessage", resourceCulture);
            }
        }
        
        public static string ResetCountButton {
            get {
                return ResourceManager.GetString("ResetCountButton", resourceCulture);
            }
        }
        
        public static string ResetCountOverlaysContextMenu {
            get {
                return ResourceManager.GetString("ResetCountOverlaysContextMenu", resourceCulture);
            }
        }
        
        public static string ResetExpiredPasswordLabel {
            get {
                return ResourceManager.GetString("ResetExpiredPasswordLabel", resourceCulture);
            }
        }
        
        public static string ResetWarningsButton {
            get {
                return ResourceManager.GetString("ResetWarningsButton", resourceCulture);
            }
        }
        
        public static string ResetWarningsConfirmationText {
            get {
                return ResourceManager.GetString("ResetWarningsConfirmationText", resourceCulture);
            }
        }
        
        public static string ResetWarningsFailedText {
            get {
                return ResourceManager.GetString("ResetWarningsFailedText", resourceCulture);
            }
        }
        
        public static string ResolutionLimitLabel {
            get {
                return ResourceManager.GetString("ResolutionLimitLabel", resourceCulture);
            }
        }
        
        public static string ResolutionLimitNotSetLabel {
            get {
                return ResourceManager.GetString("ResolutionLimitNotSetLabel", resourceCulture);
            }
        }
        
        public static string ResolutionPixelWideLabel {
            get {
                return ResourceManager.GetString("ResolutionPixelWideLabel", resourceCulture);
            }
        }
        
        public static string ResourceStateDisplayStringAll {
            get {
                return ResourceManager.GetString("ResourceStateDisplayStringAll", resourceCulture);
            }
        }
        
        public static string ResourceStateDisplayStringExceptSelected {
            get {
                return ResourceManager.GetString("ResourceStateDisplayStringExceptSelected", resourceCulture);
            }
        }
        
        public static string ResourceStateDisplayStringMatchParent {
            get {
                return ResourceManager.GetString("ResourceStateDisplayStringMatchParent", resourceCulture);
            }
        }
        
        public static string ResourceStateDisplayStringNone {
            get {
                return ResourceManager.GetString("ResourceStateDisplayStringNone", resourceCulture);
            }
        }
        
        public static string ResourceStateDisplayStringSelected {
            get {
                return ResourceManager.GetString("ResourceStateDisplayStringSelected", resourceCulture);
            }
        }
        
        public static string ResponseBookmarkLockRecordingsLabel {
            get {
                return ResourceManager.GetString("ResponseBookmarkLockRecordingsLabel", resourceCulture);
            }
        }
        
        public static string ResponseBookmarkNoteField {
            get {
                return ResourceManager.GetString("ResponseBookmarkNoteField", resourceCulture);
            }
        }
        
        public static string ResponseBookmarkPostEventField {
            get {
                return ResourceManager.GetString("ResponseBookmarkPostEventField", resourceCulture);
            }
        }
        
        public static string ResponseBookmarkPreEventField {
            get {
                return ResourceManager.GetString("ResponseBookmarkPreEventField", resourceCulture);
            }
        }
        
        public static string ResponseBookmarkTitle {
            get {
                return ResourceManager.GetString("ResponseBookmarkTitle", resourceCulture);
            }
        }
        
        public static string ResponseBookmarkTitleField {
            get {
                return ResourceManager.GetString("ResponseBookmarkTitleField", resourceCulture);
            }
        }
        
        public static string ResponseBookmarkTotalEventTimeField {
            get {
                return ResourceManager.GetString("ResponseBookmarkTotalEventTimeField", resourceCulture);
            }
        }
        
        public static string ResponseDisplayVideoMonitorTitle {
            get {
                return ResourceManager.GetString("ResponseDisplayVideoMonitorTitle", resourceCulture);
            }
        }
        
        public static string ResponseDisplayVideoTitle {
            get {
                return ResourceManager.GetString("ResponseDisplayVideoTitle", resourceCulture);
            }
        }
        
        public static string ResponseFrameRate {
            get {
                return ResourceManager.GetString("ResponseFrameRate", resourceCulture);
            }
        }
        
        public static string ResponseFrameRateFull {
            get {
                return ResourceManager.GetString("ResponseFrameRateFull", resourceCulture);
            }
        }
        
        public static string ResponseFrameRateLow {
            get {
                return ResourceManager.GetString("ResponseFrameRateLow", resourceCulture);
            }
        }
        
        public static string ResponseIsInvalidNoAssociatedOppositeEventWarning {
            get {
                return ResourceManager.GetString("ResponseIsInvalidNoAssociatedOppositeEventWarning", resourceCulture);
            }
        }
        
        public static string ResponsePatternName {
            get {
                return ResourceManager.GetString("ResponsePatternName", resourceCulture);
            }
        }
        
        public static string ResponsePTZActionTitle {
            get {
                return ResourceManager.GetString("ResponsePTZActionTitle", resourceCulture);
            }
        }
        
        public static string ResponsePTZActionToPerformDesc {
            get {
                return ResourceManager.GetString("ResponsePTZActionToPerformDesc", resourceCulture);
            }
        }
        
        public static string ResponsePTZAnyAvailable {
            get {
                return ResourceManager.GetString("ResponsePTZAnyAvailable", resourceCulture);
            }
        }
        
        public static string ResponsePTZAnyAvailableDesc {
            get {
                return ResourceManager.GetString("ResponsePTZAnyAvailableDesc", resourceCulture);
            }
        }
        
        public static string ResponsePTZNamed {
            get {
                return ResourceManager.GetString("ResponsePTZNamed", resourceCulture);
            }
        }
        
        public static string ResponsePTZNumber {
            get {
                return ResourceManager.GetString("ResponsePTZNumber", resourceCulture);
            }
        }
        
        public static string ResponsePTZTitle {
            get {
                return ResourceManager.GetString("ResponsePTZTitle", resourceCulture);
            }
        }
        
        public static string ResponseRecordingNextOppositeTooltip {
            get {
                return ResourceManager.GetString("ResponseRecordingNextOppositeTooltip", resourceCulture);
            }
        }
        
        public static string ResponseRecordingPostEventField {
            get {
                return ResourceManager.GetString("ResponseRecordingPostEventField", resourceCulture);
            }
        }
        
        public static string ResponseRecordingPreEventField {
            get {
                return ResourceManager.GetString("ResponseRecordingPreEventField", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypeActivateRelaysText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypeActivateRelaysText", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypeBookmarkRecordingText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypeBookmarkRecordingText", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypeCustomScriptText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypeCustomScriptText", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypeDisplayVideoText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypeDisplayVideoText", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypeExternalNotificationText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypeExternalNotificationText", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypeInternalNotificationText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypeInternalNotificationText", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypeNoneText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypeNoneText", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypePtzPresetPatternText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypePtzPresetPatternText", resourceCulture);
            }
        }
        
        public static string ResponsesCategoryTypeRecordingText {
            get {
                return ResourceManager.GetString("ResponsesCategoryTypeRecordingText", resourceCulture);
            }
        }
        
        public static string ResponseSelectionHelp {
            get {
                return ResourceManager.GetString("ResponseSelectionHelp", resourceCulture);
            }
        }
        
        public static string ResponseSelectMonitorText {
            get {
                return ResourceManager.GetString("ResponseSelectMonitorText", resourceCulture);
            }
        }
        
        public static string ResponseSelectSourceText {
            get {
                return ResourceManager.GetString("ResponseSelectSourceText", resourceCulture);
            }
        }
        
        public static string ResponseSourceCamera {
            get {
                return ResourceManager.GetString("ResponseSourceCamera", resourceCulture);
            }
        }
        
        public static string ResponseSourceEvent {
            get {
                return ResourceManager.GetString("ResponseSourceEvent", resourceCulture);
            }
        }
        
        public static string ResponsesPtzActionTypeGoToPresetText {
            get {
                return ResourceManager.GetString("ResponsesPtzActionTypeGoToPresetText", resourceCulture);
            }
        }
        
        public static string ResponsesPtzActionTypeStartPatternText {
            get {
                return ResourceManager.GetString("ResponsesPtzActionTypeStartPatternText", resourceCulture);
            }
        }
        
        public static string ResponsesPtzActionTypeStopPatternText {
            get {
                return ResourceManager.GetString("ResponsesPtzActionTypeStopPatternText", resourceCulture);
            }
        }
        
        public static string ResponsesRelayTargetTypeEventTriggerText {
            get {
                return ResourceManager.GetString("ResponsesRelayTargetTypeEventTriggerText", resourceCulture);
            }
        }
        
        public static string ResponsesRelayTargetTypeSelectedRelaysText {
            get {
                return ResourceManager.GetString("ResponsesRelayTargetTypeSelectedRelaysText", resourceCulture);
            }
        }
        
        public static string ResponsesSourceTargetTypeEventTriggerText {
            get {
                return ResourceManager.GetString("ResponsesSourceTargetTypeEventTriggerText", resourceCulture);
            }
        }
        
        public static string ResponsesSourceTargetTypeSelectedCameraText {
            get {
                return ResourceManager.GetString("ResponsesSourceTargetTypeSelectedCameraText", resourceCulture);
            }
        }
        
        public static string ResponsesStartRecordingTypeAllSourcesForTriggerText {
            get {
                return ResourceManager.GetString("ResponsesStartRecordingTypeAllSourcesForTriggerText", resourceCulture);
            }
        }
        
        public static string ResponsesStartRecordingTypeSelectedSourcesText {
            get {
                return ResourceManager.GetString("ResponsesStartRecordingTypeSelectedSourcesText", resourceCulture);
            }
        }
        
        public static string ResponsesStartRecordingTypeTriggeringSourceText {
            get {
                return ResourceManager.GetString("ResponsesStartRecordingTypeTriggeringSourceText", resourceCulture);
            }
        }
        
        public static string ResponsesStopRecordingTriggerTypeNextOppositeEventText {
            get {
                return ResourceManager.GetString("ResponsesStopRecordingTriggerTypeNextOppositeEventText", resourceCulture);
            }
        }
        
        public static string ResponsesStopRecordingTriggerTypeSpecifiedTriggerText {
            get {
                return ResourceManager.GetString("ResponsesStopRecordingTriggerTypeSpecifiedTriggerText", resourceCulture);
            }
        }
        
        public static string ResponsesStopRecordingTriggerTypeTriggeringEventText {
            get {
                return ResourceManager.GetString("ResponsesStopRecordingTriggerTypeTriggeringEventText", resourceCulture);
            }
        }
        
        public static string ResponsesTimeUnitTypeHoursText {
            get {
                return ResourceManager.GetString("ResponsesTimeUnitTypeHoursText", resourceCulture);
            }
        }
        
        public static string ResponsesTimeUnitTypeMinutesText {
            get {
                return ResourceManager.GetString("ResponsesTimeUnitTypeMinutesText", resourceCulture);
            }
        }
        
        public static string ResponsesTimeUnitTypeSecondsText {
            get {
                return ResourceManager.GetString("ResponsesTimeUnitTypeSecondsText", resourceCulture);
            }
        }
        
        public static string ResponseTypeActivateRelays {
            get {
                return ResourceManager.GetString("ResponseTypeActivateRelays", resourceCulture);
            }
        }
        
        public static string ResponseTypeActivateRelaysDescription {
            get {
                return ResourceManager.GetString("ResponseTypeActivateRelaysDescription", resourceCulture);
            }
        }
        
        public static string ResponseTypeBookmarkDescription {
            get {
                return ResourceManager.GetString("ResponseTypeBookmarkDescription", resourceCulture);
            }
        }
        
        public static string ResponseTypeBookmarkRecording {
            get {
                return ResourceManager.GetString("ResponseTypeBookmarkRecording", resourceCulture);
            }
        }
        
        public static string ResponseTypeCustomScript {
            get {
                return ResourceManager.GetString("ResponseTypeCustomScript", resourceCulture);
            }
        }
        
        public static string ResponseTypeDisplayVideo {
            get {
                return ResourceManager.GetString("ResponseTypeDisplayVideo", resourceCulture);
            }
        }
        
        public static string ResponseTypeDisplayVideoDescription {
            get {
                return ResourceManager.GetString("ResponseTypeDisplayVideoDescription", resourceCulture);
            }
        }
        
        public static string ResponseTypeInternalNotificationDescription {
            get {
                return ResourceManager.GetString("ResponseTypeInternalNotificationDescription", resourceCulture);
            }
        }
        
        public static string ResponseTypeNew {
            get {
                return ResourceManager.GetString("ResponseTypeNew", resourceCulture);
            }
        }
        
        public static string ResponseTypeNone {
            get {
                return ResourceManager.GetString("ResponseTypeNone", resourceCulture);
            }
        }
        
        public static string ResponseTypePattern {
            get {
                return ResourceManager.GetString("ResponseTypePattern", resourceCulture);
            }
        }
        
        public static string ResponseTypePreset {
            get {
                return ResourceManager.GetString("ResponseTypePreset", resourceCulture);
            }
        }
        
        public static string ResponseTypePresetPattern {
            get {
                return ResourceManager.GetString("ResponseTypePresetPattern", resourceCulture);
            }
        }
        
        public static string ResponseTypePresetPatternDescription {
            get {
                return ResourceManager.GetString("ResponseTypePresetPatternDescription", resourceCulture);
            }
        }
    }
}
