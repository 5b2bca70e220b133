namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string EventCustomDisplayNameNotSupportedTooltip {
            get {
                return ResourceManager.GetString("EventCustomDisplayNameNotSupportedTooltip", resourceCulture);
            }
        }
        
        public static string EventDetailsEnableWindowsLoggingCheckbox {
            get {
                return ResourceManager.GetString("EventDetailsEnableWindowsLoggingCheckbox", resourceCulture);
            }
        }
        
        public static string EventDetailsHeaderLabelEvent {
            get {
                return ResourceManager.GetString("EventDetailsHeaderLabelEvent", resourceCulture);
            }
        }
        
        public static string EventDetailsHeaderLabelEventSource {
            get {
                return ResourceManager.GetString("EventDetailsHeaderLabelEventSource", resourceCulture);
            }
        }
        
        public static string EventDetailsHeaderLabelEventSpecifics {
            get {
                return ResourceManager.GetString("EventDetailsHeaderLabelEventSpecifics", resourceCulture);
            }
        }
        
        public static string EventDetailsLabel {
            get {
                return ResourceManager.GetString("EventDetailsLabel", resourceCulture);
            }
        }
        
        public static string EventDetailsWindowsLoggingCheckboxDisabledTooltip {
            get {
                return ResourceManager.GetString("EventDetailsWindowsLoggingCheckboxDisabledTooltip", resourceCulture);
            }
        }
        
        public static string EventDetailsWindowsLoggingCheckboxEnabledTooltip {
            get {
                return ResourceManager.GetString("EventDetailsWindowsLoggingCheckboxEnabledTooltip", resourceCulture);
            }
        }
        
        public static string EventDeviceIDLabel {
            get {
                return ResourceManager.GetString("EventDeviceIDLabel", resourceCulture);
            }
        }
        
        public static string EventDragIntoCellToolTip {
            get {
                return ResourceManager.GetString("EventDragIntoCellToolTip", resourceCulture);
            }
        }
        
        public static string EventInProgressCheckbox {
            get {
                return ResourceManager.GetString("EventInProgressCheckbox", resourceCulture);
            }
        }
        
        public static string EventLabel {
            get {
                return ResourceManager.GetString("EventLabel", resourceCulture);
            }
        }
        
        public static string EventManagement {
            get {
                return ResourceManager.GetString("EventManagement", resourceCulture);
            }
        }
        
        public static string EventNameLabel {
            get {
                return ResourceManager.GetString("EventNameLabel", resourceCulture);
            }
        }
        
        public static string EventNoBannerToolTip {
            get {
                return ResourceManager.GetString("EventNoBannerToolTip", resourceCulture);
            }
        }
        
        public static string EventNoSearchResults {
            get {
                return ResourceManager.GetString("EventNoSearchResults", resourceCulture);
            }
        }
        
        public static string EventRenentionConfigCountLabel {
            get {
                return ResourceManager.GetString("EventRenentionConfigCountLabel", resourceCulture);
            }
        }
        
        public static string EventRenentionConfigCountLimitLabel {
            get {
                return ResourceManager.GetString("EventRenentionConfigCountLimitLabel", resourceCulture);
            }
        }
        
        public static string EventRetentionDaysLabel {
            get {
                return ResourceManager.GetString("EventRetentionDaysLabel", resourceCulture);
            }
        }
        
        public static string EventRetentionLimitLabel {
            get {
                return ResourceManager.GetString("EventRetentionLimitLabel", resourceCulture);
            }
        }
        
        public static string EventRetentionWarning {
            get {
                return ResourceManager.GetString("EventRetentionWarning", resourceCulture);
            }
        }
        
        public static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        public static string Events_Handle {
            get {
                return ResourceManager.GetString("Events_Handle", resourceCulture);
            }
        }
        
        public static string Events_Settings {
            get {
                return ResourceManager.GetString("Events_Settings", resourceCulture);
            }
        }
        
        public static string Events_Viewsysevents {
            get {
                return ResourceManager.GetString("Events_Viewsysevents", resourceCulture);
            }
        }
        
        public static string EventsAssociatedDataSourcesHeaderText {
            get {
                return ResourceManager.GetString("EventsAssociatedDataSourcesHeaderText", resourceCulture);
            }
        }
        
        public static string EventsAssociatedDataSourcesSelectedListHeader {
            get {
                return ResourceManager.GetString("EventsAssociatedDataSourcesSelectedListHeader", resourceCulture);
            }
        }
        
        public static string EventsDisabled {
            get {
                return ResourceManager.GetString("EventsDisabled", resourceCulture);
            }
        }
        
        public static string EventsEnabled {
            get {
                return ResourceManager.GetString("EventsEnabled", resourceCulture);
            }
        }
        
        public static string EventSilencedByLabel {
            get {
                return ResourceManager.GetString("EventSilencedByLabel", resourceCulture);
            }
        }
        
        public static string EventSilencedTimeAndByLabel {
            get {
                return ResourceManager.GetString("EventSilencedTimeAndByLabel", resourceCulture);
            }
        }
        
        public static string EventsLogButton {
            get {
                return ResourceManager.GetString("EventsLogButton", resourceCulture);
            }
        }
        
        public static string EventSortByLabel {
            get {
                return ResourceManager.GetString("EventSortByLabel", resourceCulture);
            }
        }
        
        public static string EventSourceTypeAnySourceText {
            get {
                return ResourceManager.GetString("EventSourceTypeAnySourceText", resourceCulture);
            }
        }
        
        public static string EventSourceTypeAnyTaggedText {
            get {
                return ResourceManager.GetString("EventSourceTypeAnyTaggedText", resourceCulture);
            }
        }
        
        public static string EventsTabLabel {
            get {
                return ResourceManager.GetString("EventsTabLabel", resourceCulture);
            }
        }
        
        public static string EventTriggeredRecordingLabel {
            get {
                return ResourceManager.GetString("EventTriggeredRecordingLabel", resourceCulture);
            }
        }
        
        public static string EventTriggeredRecordingTooltip {
            get {
                return ResourceManager.GetString("EventTriggeredRecordingTooltip", resourceCulture);
            }
        }
        
        public static string EventType {
            get {
                return ResourceManager.GetString("EventType", resourceCulture);
            }
        }
        
        public static string EventTypeLabel {
            get {
                return ResourceManager.GetString("EventTypeLabel", resourceCulture);
            }
        }
        
        public static string EventViewerAndSeparatorLabel {
            get {
                return ResourceManager.GetString("EventViewerAndSeparatorLabel", resourceCulture);
            }
        }
        
        public static string EventViewerCopyDetailsTooltip {
            get {
                return ResourceManager.GetString("EventViewerCopyDetailsTooltip", resourceCulture);
            }
        }
        
        public static string EventViewerEventDetailsAction {
            get {
                return ResourceManager.GetString("EventViewerEventDetailsAction", resourceCulture);
            }
        }
        
        public static string EventViewerEventDetailsEventName {
            get {
                return ResourceManager.GetString("EventViewerEventDetailsEventName", resourceCulture);
            }
        }
        
        public static string EventViewerEventDetailsEventTime {
            get {
                return ResourceManager.GetString("EventViewerEventDetailsEventTime", resourceCulture);
            }
        }
        
        public static string EventViewerEventDetailsNotificationType {
            get {
                return ResourceManager.GetString("EventViewerEventDetailsNotificationType", resourceCulture);
            }
        }
        
        public static string EventViewerEventDetailsSeverity {
            get {
                return ResourceManager.GetString("EventViewerEventDetailsSeverity", resourceCulture);
            }
        }
        
        public static string EventViewerEventSpecificsClipEndTimeFormat {
            get {
                return ResourceManager.GetString("EventViewerEventSpecificsClipEndTimeFormat", resourceCulture);
            }
        }
        
        public static string EventViewerEventSpecificsClipLengthFormat {
            get {
                return ResourceManager.GetString("EventViewerEventSpecificsClipLengthFormat", resourceCulture);
            }
        }
        
        public static string EventViewerEventSpecificsClipStartTimeFormat {
            get {
                return ResourceManager.GetString("EventViewerEventSpecificsClipStartTimeFormat", resourceCulture);
            }
        }
        
        public static string EventViewerEventSpecificsExportClipsLabel {
            get {
                return ResourceManager.GetString("EventViewerEventSpecificsExportClipsLabel", resourceCulture);
            }
        }
        
        public static string EventViewerEventSpecificsExportTotalLengthLabel {
            get {
                return ResourceManager.GetString("EventViewerEventSpecificsExportTotalLengthLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDetailsDeviceTypeLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDetailsDeviceTypeLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDetailsIPLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDetailsIPLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDetailsNameLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDetailsNameLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDetailsSeverityLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDetailsSeverityLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDetailsStatusLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDetailsStatusLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDetailsTimeLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDetailsTimeLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDetailsTypeLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDetailsTypeLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDetailsUserNameLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDetailsUserNameLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemDeviceTypeLabel {
            get {
                return ResourceManager.GetString("EventViewerItemDeviceTypeLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemIPLabel {
            get {
                return ResourceManager.GetString("EventViewerItemIPLabel", resourceCulture);
            }
        }
        
        public static string EventViewerItemUserNameLabel {
            get {
                return ResourceManager.GetString("EventViewerItemUserNameLabel", resourceCulture);
            }
        }
        
        public static string EventViewerNoClipsAvailableLabel {
            get {
                return ResourceManager.GetString("EventViewerNoClipsAvailableLabel", resourceCulture);
            }
        }
        
        public static string EventViewerNoEventSelectedHint {
            get {
                return ResourceManager.GetString("EventViewerNoEventSelectedHint", resourceCulture);
            }
        }
        
        public static string EventViewerNotFoundDialogText {
            get {
                return ResourceManager.GetString("EventViewerNotFoundDialogText", resourceCulture);
            }
        }
        
        public static string EventViewerNotFoundDialogTitle {
            get {
                return ResourceManager.GetString("EventViewerNotFoundDialogTitle", resourceCulture);
            }
        }
        
        public static string EventViewerOnlyShowUserActionsCheckbox {
            get {
                return ResourceManager.GetString("EventViewerOnlyShowUserActionsCheckbox", resourceCulture);
            }
        }
        
        public static string EventViewerOrSeparatorLabel {
            get {
                return ResourceManager.GetString("EventViewerOrSeparatorLabel", resourceCulture);
            }
        }
        
        public static string EventViewerSelectCategoryLabel {
            get {
                return ResourceManager.GetString("EventViewerSelectCategoryLabel", resourceCulture);
            }
        }
        
        public static string EventViewerSelectUserLabel {
            get {
                return ResourceManager.GetString("EventViewerSelectUserLabel", resourceCulture);
            }
        }
        
        public static string EventViewerShowWithStatusCheckbox {
            get {
                return ResourceManager.GetString("EventViewerShowWithStatusCheckbox", resourceCulture);
            }
        }
        
        public static string EventViewerSourceTextFilterHeader {
            get {
                return ResourceManager.GetString("EventViewerSourceTextFilterHeader", resourceCulture);
            }
        }
        
        public static string EventViewerSourceTextFilterNoItemsFoundText {
            get {
                return ResourceManager.GetString("EventViewerSourceTextFilterNoItemsFoundText", resourceCulture);
            }
        }
        
        public static string EventViewerSourceTextFilterTooltip {
            get {
                return ResourceManager.GetString("EventViewerSourceTextFilterTooltip", resourceCulture);
            }
        }
        
        public static string EventViewerTitle {
            get {
                return ResourceManager.GetString("EventViewerTitle", resourceCulture);
            }
        }
        
        public static string EventViewerUserLabel {
            get {
                return ResourceManager.GetString("EventViewerUserLabel", resourceCulture);
            }
        }
        
        public static string ExemptUserFromPasswordExpiration {
            get {
                return ResourceManager.GetString("ExemptUserFromPasswordExpiration", resourceCulture);
            }
        }
        
        public static string ExitAppPromptLabel {
            get {
                return ResourceManager.GetString("ExitAppPromptLabel", resourceCulture);
            }
        }
        
        public static string ExitButton {
            get {
                return ResourceManager.GetString("ExitButton", resourceCulture);
            }
        }
        
        public static string ExitFullScreenButtonTooltip {
            get {
                return ResourceManager.GetString("ExitFullScreenButtonTooltip", resourceCulture);
            }
        }
        
        public static string ExitFullScreenTabModeButtonTooltip {
            get {
                return ResourceManager.GetString("ExitFullScreenTabModeButtonTooltip", resourceCulture);
            }
        }
        
        public static string ExitLabel {
            get {
                return ResourceManager.GetString("ExitLabel", resourceCulture);
            }
        }
        
        public static string ExitPromptLabel {
            get {
                return ResourceManager.GetString("ExitPromptLabel", resourceCulture);
            }
        }
        
        public static string ExitRequiredText {
            get {
                return ResourceManager.GetString("ExitRequiredText", resourceCulture);
            }
        }
        
        public static string ExitRequiredTitle {
            get {
                return ResourceManager.GetString("ExitRequiredTitle", resourceCulture);
            }
        }
        
        public static string ExitSharedDisplayModeButtonContent {
            get {
                return ResourceManager.GetString("ExitSharedDisplayModeButtonContent", resourceCulture);
            }
        }
        
        public static string ExitSharedDisplayModeTooltip {
            get {
                return ResourceManager.GetString("ExitSharedDisplayModeTooltip", resourceCulture);
            }
        }
        
        public static string ExitSyncPlaybackButton {
            get {
                return ResourceManager.GetString("ExitSyncPlaybackButton", resourceCulture);
            }
        }
        
        public static string ExitVideoExpertTitle {
            get {
                return ResourceManager.GetString("ExitVideoExpertTitle", resourceCulture);
            }
        }
        
        public static string ExitWithoutSavingMessage {
            get {
                return ResourceManager.GetString("ExitWithoutSavingMessage", resourceCulture);
            }
        }
        
        public static string ExpandAlertsBannerWindowButtonTooltip {
            get {
                return ResourceManager.GetString("ExpandAlertsBannerWindowButtonTooltip", resourceCulture);
            }
        }
        
        public static string ExpandAllDataSourceFoldersTooltip {
            get {
                return ResourceManager.GetString("ExpandAllDataSourceFoldersTooltip", resourceCulture);
            }
        }
        
        public static string ExpandBannerLabel {
            get {
                return ResourceManager.GetString("ExpandBannerLabel", resourceCulture);
            }
        }
        
        public static string ExpandDateTimePanelButton {
            get {
                return ResourceManager.GetString("ExpandDateTimePanelButton", resourceCulture);
            }
        }
        
        public static string ExpirationContactMessage {
            get {
                return ResourceManager.GetString("ExpirationContactMessage", resourceCulture);
            }
        }
        
        public static string ExpirationImplicationsMessageEval {
            get {
                return ResourceManager.GetString("ExpirationImplicationsMessageEval", resourceCulture);
            }
        }
        
        public static string ExpirationImplicationsMessageFeature {
            get {
                return ResourceManager.GetString("ExpirationImplicationsMessageFeature", resourceCulture);
            }
        }
        
        public static string ExpirationImplicationsMessageSup {
            get {
                return ResourceManager.GetString("ExpirationImplicationsMessageSup", resourceCulture);
            }
        }
        
        public static string ExpirationImplicationsMessageSupMsa {
            get {
                return ResourceManager.GetString("ExpirationImplicationsMessageSupMsa", resourceCulture);
            }
        }
        
        public static string ExpirationInDaysLabel {
            get {
                return ResourceManager.GetString("ExpirationInDaysLabel", resourceCulture);
            }
        }
        
        public static string ExpirationLabel {
            get {
                return ResourceManager.GetString("ExpirationLabel", resourceCulture);
            }
        }
        
        public static string ExpirationWarningMessageEval {
            get {
                return ResourceManager.GetString("ExpirationWarningMessageEval", resourceCulture);
            }
        }
        
        public static string ExpirationWarningMessageFeature {
            get {
                return ResourceManager.GetString("ExpirationWarningMessageFeature", resourceCulture);
            }
        }
        
        public static string ExpirationWarningMessageSup {
            get {
                return ResourceManager.GetString("ExpirationWarningMessageSup", resourceCulture);
            }
        }
        
        public static string ExpirationWarningMessageSupMsa {
            get {
                return ResourceManager.GetString("ExpirationWarningMessageSupMsa", resourceCulture);
            }
        }
        
        public static string ExpiresOnLabel {
            get {
                return ResourceManager.GetString("ExpiresOnLabel", resourceCulture);
            }
        }
        
        public static string ExportAlternateLocationCheckBox {
            get {
                return ResourceManager.GetString("ExportAlternateLocationCheckBox", resourceCulture);
            }
        }
        
        public static string ExportAlternateLocationInvalidNetworkPathToolTip {
            get {
                return ResourceManager.GetString("ExportAlternateLocationInvalidNetworkPathToolTip", resourceCulture);
            }
        }
        
        public static string ExportAlternateLocationInvalidPathToolTip {
            get {
                return ResourceManager.GetString("ExportAlternateLocationInvalidPathToolTip", resourceCulture);
            }
        }
        
        public static string ExportAlternateLocationWarning {
            get {
                return ResourceManager.GetString("ExportAlternateLocationWarning", resourceCulture);
            }
        }
        
        public static string ExportAlternativeLocationInformation {
            get {
                return ResourceManager.GetString("ExportAlternativeLocationInformation", resourceCulture);
            }
        }
        
        public static string ExportArchiveContextViewDeleteAllFailed {
            get {
                return ResourceManager.GetString("ExportArchiveContextViewDeleteAllFailed", resourceCulture);
            }
        }
        
        public static string ExportArchiveContextViewDeleteSelected {
            get {
                return ResourceManager.GetString("ExportArchiveContextViewDeleteSelected", resourceCulture);
            }
        }
        
        public static string ExportArchiveContextViewTrashBin {
            get {
                return ResourceManager.GetString("ExportArchiveContextViewTrashBin", resourceCulture);
            }
        }
        
        public static string ExportArchiveFilterExpanderHeader {
            get {
                return ResourceManager.GetString("ExportArchiveFilterExpanderHeader", resourceCulture);
            }
        }
        
        public static string ExportArchiveFilterHint {
            get {
                return ResourceManager.GetString("ExportArchiveFilterHint", resourceCulture);
            }
        }
        
        public static string ExportArchiveFilterTagHeader {
            get {
                return ResourceManager.GetString("ExportArchiveFilterTagHeader", resourceCulture);
            }
        }
        
        public static string ExportArchiveMenuButtonTooltip {
            get {
                return ResourceManager.GetString("ExportArchiveMenuButtonTooltip", resourceCulture);
            }
        }
        
        public static string ExportArchiveWindowCreatedOnHeader {
            get {
                return ResourceManager.GetString("ExportArchiveWindowCreatedOnHeader", resourceCulture);
            }
        }
        
        public static string ExportArchiveWindowFileNameHeader {
            get {
                return ResourceManager.GetString("ExportArchiveWindowFileNameHeader", resourceCulture);
            }
        }
        
        public static string ExportArchiveWindowFileSizeHeader {
            get {
                return ResourceManager.GetString("ExportArchiveWindowFileSizeHeader", resourceCulture);
            }
        }
        
        public static string ExportArchiveWindowOwnerHeader {
            get {
                return ResourceManager.GetString("ExportArchiveWindowOwnerHeader", resourceCulture);
            }
        }
        
        public static string ExportArchiveWindowTitle {
            get {
                return ResourceManager.GetString("ExportArchiveWindowTitle", resourceCulture);
            }
        }
        
        public static string ExportClipDate {
            get {
                return ResourceManager.GetString("ExportClipDate", resourceCulture);
            }
        }
        
        public static string ExportClipEndLabel {
            get {
                return ResourceManager.GetString("ExportClipEndLabel", resourceCulture);
            }
        }
        
        public static string ExportClipFolderInUseErrorMessage {
            get {
                return ResourceManager.GetString("ExportClipFolderInUseErrorMessage", resourceCulture);
            }
        }
        
        public static string ExportClipLengthLabel {
            get {
                return ResourceManager.GetString("ExportClipLengthLabel", resourceCulture);
            }
        }
        
        public static string ExportClipRangeAsString {
            get {
                return ResourceManager.GetString("ExportClipRangeAsString", resourceCulture);
            }
        }
        
        public static string ExportClipRetrimButtonTooltip {
            get {
                return ResourceManager.GetString("ExportClipRetrimButtonTooltip", resourceCulture);
            }
        }
        
        public static string ExportClipsNotIncludedLabel {
            get {
                return ResourceManager.GetString("ExportClipsNotIncludedLabel", resourceCulture);
            }
        }
        
        public static string ExportClipStartLabel {
            get {
                return ResourceManager.GetString("ExportClipStartLabel", resourceCulture);
            }
        }
        
        public static string ExportClipsWontExportConfirmationLabel {
            get {
                return ResourceManager.GetString("ExportClipsWontExportConfirmationLabel", resourceCulture);
            }
        }
        
        public static string ExportConfirmPasswordLabel {
            get {
                return ResourceManager.GetString("ExportConfirmPasswordLabel", resourceCulture);
            }
        }
        
        public static string ExportConfirmPasswordNotMatchWarningLabel {
            get {
                return ResourceManager.GetString("ExportConfirmPasswordNotMatchWarningLabel", resourceCulture);
            }
        }
        
        public static string ExportCopyVxPlayerFailedText {
            get {
                return ResourceManager.GetString("ExportCopyVxPlayerFailedText", resourceCulture);
            }
        }
        
        public static string ExportCopyVxPlayerFailedTooltip {
            get {
                return ResourceManager.GetString("ExportCopyVxPlayerFailedTooltip", resourceCulture);
            }
        }
        
        public static string ExportCopyVxPlayerSucceededText {
            get {
                return ResourceManager.GetString("ExportCopyVxPlayerSucceededText", resourceCulture);
            }
        }
        
        public static string ExportCurrentCertificateLabel {
            get {
                return ResourceManager.GetString("ExportCurrentCertificateLabel", resourceCulture);
            }
        }
        
        public static string ExportDataUnretrievableMessage {
            get {
                return ResourceManager.GetString("ExportDataUnretrievableMessage", resourceCulture);
            }
        }
        
        public static string ExportDeleteFailed {
            get {
                return ResourceManager.GetString("ExportDeleteFailed", resourceCulture);
            }
        }
        
        public static string ExportDeletePermanentToolTip {
            get {
                return ResourceManager.GetString("ExportDeletePermanentToolTip", resourceCulture);
            }
        }
        
        public static string ExportDeleteWarnForAltExportFolders {
            get {
                return ResourceManager.GetString("ExportDeleteWarnForAltExportFolders", resourceCulture);
            }
        }
        
        public static string ExportDownloadAbortedMessage {
            get {
                return ResourceManager.GetString("ExportDownloadAbortedMessage", resourceCulture);
            }
        }
        
        public static string ExportDownloadFailed {
            get {
                return ResourceManager.GetString("ExportDownloadFailed", resourceCulture);
            }
        }
        
        public static string ExportDownloadFailMessage {
            get {
                return ResourceManager.GetString("ExportDownloadFailMessage", resourceCulture);
            }
        }
        
        public static string ExportEditDialogHeader {
            get {
                return ResourceManager.GetString("ExportEditDialogHeader", resourceCulture);
            }
        }
        
        public static string ExportedStatusText {
            get {
                return ResourceManager.GetString("ExportedStatusText", resourceCulture);
            }
        }
        
        public static string ExportEstimateSizeUnknown {
            get {
                return ResourceManager.GetString("ExportEstimateSizeUnknown", resourceCulture);
            }
        }
        
        public static string ExportEstimateTooLarge {
            get {
                return ResourceManager.GetString("ExportEstimateTooLarge", resourceCulture);
            }
        }
        
        public static string ExportFailedDataUnretrievable {
            get {
                return ResourceManager.GetString("ExportFailedDataUnretrievable", resourceCulture);
            }
        }
        
        public static string ExportFailedInPreparation {
            get {
                return ResourceManager.GetString("ExportFailedInPreparation", resourceCulture);
            }
        }
        
        public static string ExportFailedPlayerInUse {
            get {
                return ResourceManager.GetString("ExportFailedPlayerInUse", resourceCulture);
            }
        }
        
        public static string ExportFailedPlayerUnavailable {
            get {
                return ResourceManager.GetString("ExportFailedPlayerUnavailable", resourceCulture);
            }
        }
        
        public static string ExportFailedTempStorageFull {
            get {
                return ResourceManager.GetString("ExportFailedTempStorageFull", resourceCulture);
            }
        }
        
        public static string ExportFailedTitle {
            get {
                return ResourceManager.GetString("ExportFailedTitle", resourceCulture);
            }
        }
        
        public static string ExportFailedToLoad {
            get {
                return ResourceManager.GetString("ExportFailedToLoad", resourceCulture);
            }
        }
        
        public static string ExportFileDirectoryNotFoundDialogText {
            get {
                return ResourceManager.GetString("ExportFileDirectoryNotFoundDialogText", resourceCulture);
            }
        }
        
        public static string ExportFileDirectoryNotFoundDialogTitle {
            get {
                return ResourceManager.GetString("ExportFileDirectoryNotFoundDialogTitle", resourceCulture);
            }
        }
        
        public static string ExportingStatusText {
            get {
                return ResourceManager.GetString("ExportingStatusText", resourceCulture);
            }
        }
        
        public static string ExportLabel {
            get {
                return ResourceManager.GetString("ExportLabel", resourceCulture);
            }
        }
        
        public static string ExportListHasFilterState {
            get {
                return ResourceManager.GetString("ExportListHasFilterState", resourceCulture);
            }
        }
        
        public static string ExportListNoFilterState {
            get {
                return ResourceManager.GetString("ExportListNoFilterState", resourceCulture);
            }
        }
        
        public static string ExportLocalListToServerText {
            get {
                return ResourceManager.GetString("ExportLocalListToServerText", resourceCulture);
            }
        }
        
        public static string ExportLocationFailureMessage {
            get {
                return ResourceManager.GetString("ExportLocationFailureMessage", resourceCulture);
            }
        }
        
        public static string ExportLocationLabel {
            get {
                return ResourceManager.GetString("ExportLocationLabel", resourceCulture);
            }
        }
        
        public static string ExportLocationWarningLabel {
            get {
                return ResourceManager.GetString("ExportLocationWarningLabel", resourceCulture);
            }
        }
        
        public static string ExportLowDiskSpaceMessage {
            get {
                return ResourceManager.GetString("ExportLowDiskSpaceMessage", resourceCulture);
            }
        }
        
        public static string ExportNoPermissionDelete {
            get {
                return ResourceManager.GetString("ExportNoPermissionDelete", resourceCulture);
            }
        }
        
        public static string ExportNoPermissionDownloadStream {
            get {
                return ResourceManager.GetString("ExportNoPermissionDownloadStream", resourceCulture);
            }
        }
        
        public static string ExportNoPermissionEdit {
            get {
                return ResourceManager.GetString("ExportNoPermissionEdit", resourceCulture);
            }
        }
        
        public static string ExportNotFound {
            get {
                return ResourceManager.GetString("ExportNotFound", resourceCulture);
            }
        }
        
        public static string ExportOwnerIsMeText {
            get {
                return ResourceManager.GetString("ExportOwnerIsMeText", resourceCulture);
            }
        }
        
        public static string ExportPasswordLabel {
            get {
                return ResourceManager.GetString("ExportPasswordLabel", resourceCulture);
            }
        }
        
        public static string ExportPasswordWarningLabel {
            get {
                return ResourceManager.GetString("ExportPasswordWarningLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_AbortReexport_ConfirmationText {
            get {
                return ResourceManager.GetString("ExportPlayer_AbortReexport_ConfirmationText", resourceCulture);
            }
        }
        
        public static string ExportPlayer_AbortReexport_ContinueButton {
            get {
                return ResourceManager.GetString("ExportPlayer_AbortReexport_ContinueButton", resourceCulture);
            }
        }
        
        public static string ExportPlayer_AbortReexport_HeaderText {
            get {
                return ResourceManager.GetString("ExportPlayer_AbortReexport_HeaderText", resourceCulture);
            }
        }
        
        public static string ExportPlayer_AbortReexport_InformationText {
            get {
                return ResourceManager.GetString("ExportPlayer_AbortReexport_InformationText", resourceCulture);
            }
        }
        
        public static string ExportPlayer_AboutBoxTitle {
            get {
                return ResourceManager.GetString("ExportPlayer_AboutBoxTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayer_AboutWindowCopyright {
            get {
                return ResourceManager.GetString("ExportPlayer_AboutWindowCopyright", resourceCulture);
            }
        }
        
        public static string ExportPlayer_AboutWindowProductLine {
            get {
                return ResourceManager.GetString("ExportPlayer_AboutWindowProductLine", resourceCulture);
            }
        }
        
        public static string ExportPlayer_AboutWindowProductName {
            get {
                return ResourceManager.GetString("ExportPlayer_AboutWindowProductName", resourceCulture);
            }
        }
        
        public static string ExportPlayer_BuildingFontCacheLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_BuildingFontCacheLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_CollapseClipBinTooltip {
            get {
                return ResourceManager.GetString("ExportPlayer_CollapseClipBinTooltip", resourceCulture);
            }
        }
        
        public static string ExportPlayer_DropHere {
            get {
                return ResourceManager.GetString("ExportPlayer_DropHere", resourceCulture);
            }
        }
        
        public static string ExportPlayer_EncryptedAlteredLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_EncryptedAlteredLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_EncryptedLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_EncryptedLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ExpandClipBinTooltip {
            get {
                return ResourceManager.GetString("ExportPlayer_ExpandClipBinTooltip", resourceCulture);
            }
        }
        
        public static string ExportPlayer_MainMenu_About {
            get {
                return ResourceManager.GetString("ExportPlayer_MainMenu_About", resourceCulture);
            }
        }
        
        public static string ExportPlayer_MainMenu_Exit {
            get {
                return ResourceManager.GetString("ExportPlayer_MainMenu_Exit", resourceCulture);
            }
        }
        
        public static string ExportPlayer_MainMenu_Export {
            get {
                return ResourceManager.GetString("ExportPlayer_MainMenu_Export", resourceCulture);
            }
        }
        
        public static string ExportPlayer_MainMenu_File {
            get {
                return ResourceManager.GetString("ExportPlayer_MainMenu_File", resourceCulture);
            }
        }
        
        public static string ExportPlayer_MainMenu_Help {
            get {
                return ResourceManager.GetString("ExportPlayer_MainMenu_Help", resourceCulture);
            }
        }
        
        public static string ExportPlayer_MainMenu_OpenFile {
            get {
                return ResourceManager.GetString("ExportPlayer_MainMenu_OpenFile", resourceCulture);
            }
        }
        
        public static string ExportPlayer_MainMenu_ShowPlaylist {
            get {
                return ResourceManager.GetString("ExportPlayer_MainMenu_ShowPlaylist", resourceCulture);
            }
        }
        
        public static string ExportPlayer_MainMenu_View {
            get {
                return ResourceManager.GetString("ExportPlayer_MainMenu_View", resourceCulture);
            }
        }
    }
}
