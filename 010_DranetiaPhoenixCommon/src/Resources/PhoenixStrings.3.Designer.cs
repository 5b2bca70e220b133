namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string ApplyNameToDataSourcesNotCommissionedTooltip {
            get {
                return ResourceManager.GetString("ApplyNameToDataSourcesNotCommissionedTooltip", resourceCulture);
            }
        }
        
        public static string ApplyNameToDataStorageCheckbox {
            get {
                return ResourceManager.GetString("ApplyNameToDataStorageCheckbox", resourceCulture);
            }
        }
        
        public static string ApplyDranetiaVideoAnalyticsMenuItem {
            get {
                return ResourceManager.GetString("ApplyDranetiaVideoAnalyticsMenuItem", resourceCulture);
            }
        }
        
        public static string AppToolboxExitingUnexpectedlyDialogMessage {
            get {
                return ResourceManager.GetString("AppToolboxExitingUnexpectedlyDialogMessage", resourceCulture);
            }
        }
        
        public static string AppToolboxExitingUnexpectedlyDialogTitle {
            get {
                return ResourceManager.GetString("AppToolboxExitingUnexpectedlyDialogTitle", resourceCulture);
            }
        }
        
        public static string ArcGisInstalledDesc {
            get {
                return ResourceManager.GetString("ArcGisInstalledDesc", resourceCulture);
            }
        }
        
        public static string AspectRatioPrefsLabel {
            get {
                return ResourceManager.GetString("AspectRatioPrefsLabel", resourceCulture);
            }
        }
        
        public static string AspectRatioPrefsMaintain {
            get {
                return ResourceManager.GetString("AspectRatioPrefsMaintain", resourceCulture);
            }
        }
        
        public static string AspectRatioPrefsStretch {
            get {
                return ResourceManager.GetString("AspectRatioPrefsStretch", resourceCulture);
            }
        }
        
        public static string AssignAddCaption {
            get {
                return ResourceManager.GetString("AssignAddCaption", resourceCulture);
            }
        }
        
        public static string AssignAnalyticSessionsSaveLabel {
            get {
                return ResourceManager.GetString("AssignAnalyticSessionsSaveLabel", resourceCulture);
            }
        }
        
        public static string AssignAnalyticSessionsSettingsTitle {
            get {
                return ResourceManager.GetString("AssignAnalyticSessionsSettingsTitle", resourceCulture);
            }
        }
        
        public static string AssignCamerasToAnalyticServerTooltip {
            get {
                return ResourceManager.GetString("AssignCamerasToAnalyticServerTooltip", resourceCulture);
            }
        }
        
        public static string AssignCamerasToRecorderMsg {
            get {
                return ResourceManager.GetString("AssignCamerasToRecorderMsg", resourceCulture);
            }
        }
        
        public static string AssignCamerasToRecorderTitle {
            get {
                return ResourceManager.GetString("AssignCamerasToRecorderTitle", resourceCulture);
            }
        }
        
        public static string AssignDataSourcesToRecorderHeader {
            get {
                return ResourceManager.GetString("AssignDataSourcesToRecorderHeader", resourceCulture);
            }
        }
        
        public static string AssignDatSourceErrorMessage {
            get {
                return ResourceManager.GetString("AssignDatSourceErrorMessage", resourceCulture);
            }
        }
        
        public static string AssignedCamerasLabel {
            get {
                return ResourceManager.GetString("AssignedCamerasLabel", resourceCulture);
            }
        }
        
        public static string AssignedRecordersPruningThresholdLabel {
            get {
                return ResourceManager.GetString("AssignedRecordersPruningThresholdLabel", resourceCulture);
            }
        }
        
        public static string AssignedRecordersRetentionLimitLabel {
            get {
                return ResourceManager.GetString("AssignedRecordersRetentionLimitLabel", resourceCulture);
            }
        }
        
        public static string AssignedToAnotherServerWarningMessage {
            get {
                return ResourceManager.GetString("AssignedToAnotherServerWarningMessage", resourceCulture);
            }
        }
        
        public static string AssignedToRecorderLabel {
            get {
                return ResourceManager.GetString("AssignedToRecorderLabel", resourceCulture);
            }
        }
        
        public static string AssignedToRecordToLabel {
            get {
                return ResourceManager.GetString("AssignedToRecordToLabel", resourceCulture);
            }
        }
        
        public static string AssignToRecorderLabel {
            get {
                return ResourceManager.GetString("AssignToRecorderLabel", resourceCulture);
            }
        }
        
        public static string AssociatedDataSourcesSectionTitle {
            get {
                return ResourceManager.GetString("AssociatedDataSourcesSectionTitle", resourceCulture);
            }
        }
        
        public static string AssociatedDataSourcesTitleOnMultipleSelection {
            get {
                return ResourceManager.GetString("AssociatedDataSourcesTitleOnMultipleSelection", resourceCulture);
            }
        }
        
        public static string AssociatedEventsLabel {
            get {
                return ResourceManager.GetString("AssociatedEventsLabel", resourceCulture);
            }
        }
        
        public static string AssociatedSchedulesHeader {
            get {
                return ResourceManager.GetString("AssociatedSchedulesHeader", resourceCulture);
            }
        }
        
        public static string AssociatedVideoLabel {
            get {
                return ResourceManager.GetString("AssociatedVideoLabel", resourceCulture);
            }
        }
        
        public static string AtTimeLabel {
            get {
                return ResourceManager.GetString("AtTimeLabel", resourceCulture);
            }
        }
        
        public static string AudibleNotifyDescription {
            get {
                return ResourceManager.GetString("AudibleNotifyDescription", resourceCulture);
            }
        }
        
        public static string AudioAutoPlayPreferenceLabel {
            get {
                return ResourceManager.GetString("AudioAutoPlayPreferenceLabel", resourceCulture);
            }
        }
        
        public static string AudioEventsColumnHeader {
            get {
                return ResourceManager.GetString("AudioEventsColumnHeader", resourceCulture);
            }
        }
        
        public static string AudioFileLabel {
            get {
                return ResourceManager.GetString("AudioFileLabel", resourceCulture);
            }
        }
        
        public static string AudioLowBandwidthTooltip {
            get {
                return ResourceManager.GetString("AudioLowBandwidthTooltip", resourceCulture);
            }
        }
        
        public static string AudioOfflineTooltip {
            get {
                return ResourceManager.GetString("AudioOfflineTooltip", resourceCulture);
            }
        }
        
        public static string AudioPlayAllCellsPreferenceLabel {
            get {
                return ResourceManager.GetString("AudioPlayAllCellsPreferenceLabel", resourceCulture);
            }
        }
        
        public static string AudioPlaySelectedCellOnlyPreferenceLabel {
            get {
                return ResourceManager.GetString("AudioPlaySelectedCellOnlyPreferenceLabel", resourceCulture);
            }
        }
        
        public static string AudioTooltip {
            get {
                return ResourceManager.GetString("AudioTooltip", resourceCulture);
            }
        }
        
        public static string AuthenticateCertificateTitle {
            get {
                return ResourceManager.GetString("AuthenticateCertificateTitle", resourceCulture);
            }
        }
        
        public static string AuthenticateLabel {
            get {
                return ResourceManager.GetString("AuthenticateLabel", resourceCulture);
            }
        }
        
        public static string AuthenticateMessageForUserOnVx {
            get {
                return ResourceManager.GetString("AuthenticateMessageForUserOnVx", resourceCulture);
            }
        }
        
        public static string AuthenticateUsingLDAP {
            get {
                return ResourceManager.GetString("AuthenticateUsingLDAP", resourceCulture);
            }
        }
        
        public static string AuthenticateUsingVideoXpert {
            get {
                return ResourceManager.GetString("AuthenticateUsingVideoXpert", resourceCulture);
            }
        }
        
        public static string AuthenticationDirectoryTitle {
            get {
                return ResourceManager.GetString("AuthenticationDirectoryTitle", resourceCulture);
            }
        }
        
        public static string AuthenticationExpiredTitle {
            get {
                return ResourceManager.GetString("AuthenticationExpiredTitle", resourceCulture);
            }
        }
        
        public static string AuthenticationFailedForSingleOrAllDevicesMessage {
            get {
                return ResourceManager.GetString("AuthenticationFailedForSingleOrAllDevicesMessage", resourceCulture);
            }
        }
        
        public static string AuthenticationFailedForSomeDevicesMessage {
            get {
                return ResourceManager.GetString("AuthenticationFailedForSomeDevicesMessage", resourceCulture);
            }
        }
        
        public static string AuthenticationLabel {
            get {
                return ResourceManager.GetString("AuthenticationLabel", resourceCulture);
            }
        }
        
        public static string AuthenticationMessageForLdapUser {
            get {
                return ResourceManager.GetString("AuthenticationMessageForLdapUser", resourceCulture);
            }
        }
        
        public static string AuthenticationMethodTitle {
            get {
                return ResourceManager.GetString("AuthenticationMethodTitle", resourceCulture);
            }
        }
        
        public static string AuthenticationNoticeTitle {
            get {
                return ResourceManager.GetString("AuthenticationNoticeTitle", resourceCulture);
            }
        }
        
        public static string AuthExpired {
            get {
                return ResourceManager.GetString("AuthExpired", resourceCulture);
            }
        }
        
        public static string AuthorizationFailedMessage {
            get {
                return ResourceManager.GetString("AuthorizationFailedMessage", resourceCulture);
            }
        }
        
        public static string AuthorizationFailedUserOption {
            get {
                return ResourceManager.GetString("AuthorizationFailedUserOption", resourceCulture);
            }
        }
        
        public static string AutoCadInvalidFormatDescription {
            get {
                return ResourceManager.GetString("AutoCadInvalidFormatDescription", resourceCulture);
            }
        }
        
        public static string AutoConfiguredVxSystemMessage {
            get {
                return ResourceManager.GetString("AutoConfiguredVxSystemMessage", resourceCulture);
            }
        }
        
        public static string AutoConfigureVxSystemFailMessage {
            get {
                return ResourceManager.GetString("AutoConfigureVxSystemFailMessage", resourceCulture);
            }
        }
        
        public static string AutoConfigureVxSystemTitle {
            get {
                return ResourceManager.GetString("AutoConfigureVxSystemTitle", resourceCulture);
            }
        }
        
        public static string AutoDeleteBookmarksLabel {
            get {
                return ResourceManager.GetString("AutoDeleteBookmarksLabel", resourceCulture);
            }
        }
        
        public static string AutoExportStatusHeader {
            get {
                return ResourceManager.GetString("AutoExportStatusHeader", resourceCulture);
            }
        }
        
        public static string AutoFillRecordingGapsCheckbox {
            get {
                return ResourceManager.GetString("AutoFillRecordingGapsCheckbox", resourceCulture);
            }
        }
        
        public static string AutoFillRecordingGapsLabel {
            get {
                return ResourceManager.GetString("AutoFillRecordingGapsLabel", resourceCulture);
            }
        }
        
        public static string AutoFillRecordingGapsTooltip {
            get {
                return ResourceManager.GetString("AutoFillRecordingGapsTooltip", resourceCulture);
            }
        }
        
        public static string AutoGapFillerAttemptsLabel1 {
            get {
                return ResourceManager.GetString("AutoGapFillerAttemptsLabel1", resourceCulture);
            }
        }
        
        public static string AutoGapFillerAttemptsLabel2 {
            get {
                return ResourceManager.GetString("AutoGapFillerAttemptsLabel2", resourceCulture);
            }
        }
        
        public static string AutoGapFillerDownloadsLabel1 {
            get {
                return ResourceManager.GetString("AutoGapFillerDownloadsLabel1", resourceCulture);
            }
        }
        
        public static string AutoGapFillerDownloadsLabel2 {
            get {
                return ResourceManager.GetString("AutoGapFillerDownloadsLabel2", resourceCulture);
            }
        }
        
        public static string AutoGapFillerDownloadsTooltip {
            get {
                return ResourceManager.GetString("AutoGapFillerDownloadsTooltip", resourceCulture);
            }
        }
        
        public static string AutoGapFillerIntervalLabel {
            get {
                return ResourceManager.GetString("AutoGapFillerIntervalLabel", resourceCulture);
            }
        }
        
        public static string AutoGapFillerIntervalTooltip {
            get {
                return ResourceManager.GetString("AutoGapFillerIntervalTooltip", resourceCulture);
            }
        }
        
        public static string AutoMapDisplaySectionTitle {
            get {
                return ResourceManager.GetString("AutoMapDisplaySectionTitle", resourceCulture);
            }
        }
        
        public static string AutomaticallyActivateOnlineLabel {
            get {
                return ResourceManager.GetString("AutomaticallyActivateOnlineLabel", resourceCulture);
            }
        }
        
        public static string AutomaticallyDeactivateRelaysTitle {
            get {
                return ResourceManager.GetString("AutomaticallyDeactivateRelaysTitle", resourceCulture);
            }
        }
        
        public static string AutomaticallyExportReportLabel {
            get {
                return ResourceManager.GetString("AutomaticallyExportReportLabel", resourceCulture);
            }
        }
        
        public static string AutomaticPTZModeHeading {
            get {
                return ResourceManager.GetString("AutomaticPTZModeHeading", resourceCulture);
            }
        }
        
        public static string AutomaticPTZModeOptionLabel {
            get {
                return ResourceManager.GetString("AutomaticPTZModeOptionLabel", resourceCulture);
            }
        }
        
        public static string AutoSaveSnapshots {
            get {
                return ResourceManager.GetString("AutoSaveSnapshots", resourceCulture);
            }
        }
        
        public static string AutoSwitchAskWhichMapToLoad {
            get {
                return ResourceManager.GetString("AutoSwitchAskWhichMapToLoad", resourceCulture);
            }
        }
        
        public static string AutoSwitchMapForAlarm {
            get {
                return ResourceManager.GetString("AutoSwitchMapForAlarm", resourceCulture);
            }
        }
        
        public static string AutoSwitchSwitchToFirstMap {
            get {
                return ResourceManager.GetString("AutoSwitchSwitchToFirstMap", resourceCulture);
            }
        }
        
        public static string AvailableCameraFootageDescription {
            get {
                return ResourceManager.GetString("AvailableCameraFootageDescription", resourceCulture);
            }
        }
        
        public static string AvailableCameraFootageLabel {
            get {
                return ResourceManager.GetString("AvailableCameraFootageLabel", resourceCulture);
            }
        }
        
        public static string AvailableClipsForLabel {
            get {
                return ResourceManager.GetString("AvailableClipsForLabel", resourceCulture);
            }
        }
        
        public static string AvailableFromCameraItem {
            get {
                return ResourceManager.GetString("AvailableFromCameraItem", resourceCulture);
            }
        }
        
        public static string AvailableLabel {
            get {
                return ResourceManager.GetString("AvailableLabel", resourceCulture);
            }
        }
        
        public static string AvailableRecordersLabel {
            get {
                return ResourceManager.GetString("AvailableRecordersLabel", resourceCulture);
            }
        }
        
        public static string AvStreamConfigLabel {
            get {
                return ResourceManager.GetString("AvStreamConfigLabel", resourceCulture);
            }
        }
        
        public static string BackLabel {
            get {
                return ResourceManager.GetString("BackLabel", resourceCulture);
            }
        }
        
        public static string BackupAutomaticallyLabel {
            get {
                return ResourceManager.GetString("BackupAutomaticallyLabel", resourceCulture);
            }
        }
        
        public static string BackupLocationLabel {
            get {
                return ResourceManager.GetString("BackupLocationLabel", resourceCulture);
            }
        }
        
        public static string BackupNowButton {
            get {
                return ResourceManager.GetString("BackupNowButton", resourceCulture);
            }
        }
        
        public static string BadCharsInFolderTagNameWarningText {
            get {
                return ResourceManager.GetString("BadCharsInFolderTagNameWarningText", resourceCulture);
            }
        }
        
        public static string BadOpteraStreamDataWarningMessage {
            get {
                return ResourceManager.GetString("BadOpteraStreamDataWarningMessage", resourceCulture);
            }
        }
        
        public static string BadStreamDataErrorMessage {
            get {
                return ResourceManager.GetString("BadStreamDataErrorMessage", resourceCulture);
            }
        }
        
        public static string BadStreamVersionErrorMessage {
            get {
                return ResourceManager.GetString("BadStreamVersionErrorMessage", resourceCulture);
            }
        }
        
        public static string BandwidthInfoHoverText {
            get {
                return ResourceManager.GetString("BandwidthInfoHoverText", resourceCulture);
            }
        }
        
        public static string BandwidthInputLabel {
            get {
                return ResourceManager.GetString("BandwidthInputLabel", resourceCulture);
            }
        }
        
        public static string BandwidthWarningText {
            get {
                return ResourceManager.GetString("BandwidthWarningText", resourceCulture);
            }
        }
        
        public static string BannerAckDescription {
            get {
                return ResourceManager.GetString("BannerAckDescription", resourceCulture);
            }
        }
        
        public static string BannerAckLabel {
            get {
                return ResourceManager.GetString("BannerAckLabel", resourceCulture);
            }
        }
        
        public static string BannerEventsColumnHeader {
            get {
                return ResourceManager.GetString("BannerEventsColumnHeader", resourceCulture);
            }
        }
        
        public static string BannerLabel {
            get {
                return ResourceManager.GetString("BannerLabel", resourceCulture);
            }
        }
        
        public static string BaseDNLabelText {
            get {
                return ResourceManager.GetString("BaseDNLabelText", resourceCulture);
            }
        }
        
        public static string BasicSystemSetupCompanyNameTooltip {
            get {
                return ResourceManager.GetString("BasicSystemSetupCompanyNameTooltip", resourceCulture);
            }
        }
        
        public static string BasicSystemSetupWindowTitle {
            get {
                return ResourceManager.GetString("BasicSystemSetupWindowTitle", resourceCulture);
            }
        }
        
        public static string BeforeEventLabel {
            get {
                return ResourceManager.GetString("BeforeEventLabel", resourceCulture);
            }
        }
        
        public static string BeginsOnLabel {
            get {
                return ResourceManager.GetString("BeginsOnLabel", resourceCulture);
            }
        }
        
        public static string BETARulesTabLabel {
            get {
                return ResourceManager.GetString("BETARulesTabLabel", resourceCulture);
            }
        }
        
        public static string BlankFolderTagWarningText {
            get {
                return ResourceManager.GetString("BlankFolderTagWarningText", resourceCulture);
            }
        }
        
        public static string BookmarkAudioLockNotProcessable {
            get {
                return ResourceManager.GetString("BookmarkAudioLockNotProcessable", resourceCulture);
            }
        }
        
        public static string BookmarkButtonTooltip {
            get {
                return ResourceManager.GetString("BookmarkButtonTooltip", resourceCulture);
            }
        }
        
        public static string BookmarkConfigAutoDeleteInfo {
            get {
                return ResourceManager.GetString("BookmarkConfigAutoDeleteInfo", resourceCulture);
            }
        }
        
        public static string BookmarkConfigHeaderInfo {
            get {
                return ResourceManager.GetString("BookmarkConfigHeaderInfo", resourceCulture);
            }
        }
        
        public static string BookmarkConfigLockedClipInfo {
            get {
                return ResourceManager.GetString("BookmarkConfigLockedClipInfo", resourceCulture);
            }
        }
        
        public static string BookmarkDeleteFailedMessage {
            get {
                return ResourceManager.GetString("BookmarkDeleteFailedMessage", resourceCulture);
            }
        }
        
        public static string BookmarkDeleteLockAudioFailed {
            get {
                return ResourceManager.GetString("BookmarkDeleteLockAudioFailed", resourceCulture);
            }
        }
        
        public static string BookmarkDeletePromptMessage {
            get {
                return ResourceManager.GetString("BookmarkDeletePromptMessage", resourceCulture);
            }
        }
        
        public static string BookmarkHoverLockedMessage {
            get {
                return ResourceManager.GetString("BookmarkHoverLockedMessage", resourceCulture);
            }
        }
        
        public static string BookmarkListBookmarkFilterLockedLockBookmarksText {
            get {
                return ResourceManager.GetString("BookmarkListBookmarkFilterLockedLockBookmarksText", resourceCulture);
            }
        }
        
        public static string BookmarkListBookmarkFilterLockedLockedAndUnlockedBookmarksText {
            get {
                return ResourceManager.GetString("BookmarkListBookmarkFilterLockedLockedAndUnlockedBookmarksText", resourceCulture);
            }
        }
        
        public static string BookmarkListBookmarkFilterOwnerOthersPrivateText {
            get {
                return ResourceManager.GetString("BookmarkListBookmarkFilterOwnerOthersPrivateText", resourceCulture);
            }
        }
        
        public static string BookmarkListBookmarkFilterOwnerPrivateAndPublicText {
            get {
                return ResourceManager.GetString("BookmarkListBookmarkFilterOwnerPrivateAndPublicText", resourceCulture);
            }
        }
        
        public static string BookmarkListBookmarkFilterOwnerPrivateText {
            get {
                return ResourceManager.GetString("BookmarkListBookmarkFilterOwnerPrivateText", resourceCulture);
            }
        }
        
        public static string BookmarkListBookmarkFilterOwnerPublicText {
            get {
                return ResourceManager.GetString("BookmarkListBookmarkFilterOwnerPublicText", resourceCulture);
            }
        }
        
        public static string BookmarkListCalendarGoButtonLabel {
            get {
                return ResourceManager.GetString("BookmarkListCalendarGoButtonLabel", resourceCulture);
            }
        }
        
        public static string BookmarkListClearFiltersLabel {
            get {
                return ResourceManager.GetString("BookmarkListClearFiltersLabel", resourceCulture);
            }
        }
        
        public static string BookmarkListColumnTime {
            get {
                return ResourceManager.GetString("BookmarkListColumnTime", resourceCulture);
            }
        }
        
        public static string BookmarkListColumnTitle {
            get {
                return ResourceManager.GetString("BookmarkListColumnTitle", resourceCulture);
            }
        }
        
        public static string BookmarkListFilterHint {
            get {
                return ResourceManager.GetString("BookmarkListFilterHint", resourceCulture);
            }
        }
        
        public static string BookmarkListFilterLabel {
            get {
                return ResourceManager.GetString("BookmarkListFilterLabel", resourceCulture);
            }
        }
        
        public static string BookmarkListFromDateTime {
            get {
                return ResourceManager.GetString("BookmarkListFromDateTime", resourceCulture);
            }
        }
        
        public static string BookmarkListFromDateTimeCalendarTitleLabel {
            get {
                return ResourceManager.GetString("BookmarkListFromDateTimeCalendarTitleLabel", resourceCulture);
            }
        }
        
        public static string BookmarkListFromDateTimeLabel {
            get {
                return ResourceManager.GetString("BookmarkListFromDateTimeLabel", resourceCulture);
            }
        }
        
        public static string BookmarkListNoBookmarksMessage {
            get {
                return ResourceManager.GetString("BookmarkListNoBookmarksMessage", resourceCulture);
            }
        }
        
        public static string BookmarkListToDateTime {
            get {
                return ResourceManager.GetString("BookmarkListToDateTime", resourceCulture);
            }
        }
        
        public static string BookmarkListToDateTimeCalendarTitleLabel {
            get {
                return ResourceManager.GetString("BookmarkListToDateTimeCalendarTitleLabel", resourceCulture);
            }
        }
        
        public static string BookmarkListToDateTimeLabel {
            get {
                return ResourceManager.GetString("BookmarkListToDateTimeLabel", resourceCulture);
            }
        }
        
        public static string BookmarkLockAudioFailed {
            get {
                return ResourceManager.GetString("BookmarkLockAudioFailed", resourceCulture);
            }
        }
        
        public static string BookmarkLockAudioFailedDontSaveOption {
            get {
                return ResourceManager.GetString("BookmarkLockAudioFailedDontSaveOption", resourceCulture);
            }
        }
        
        public static string BookmarkLockAudioFailedPrompt {
            get {
                return ResourceManager.GetString("BookmarkLockAudioFailedPrompt", resourceCulture);
            }
        }
        
        public static string BookmarkLockAudioFailedSaveOption {
            get {
                return ResourceManager.GetString("BookmarkLockAudioFailedSaveOption", resourceCulture);
            }
        }
        
        public static string BookmarkLockAudioFailedTitle {
            get {
                return ResourceManager.GetString("BookmarkLockAudioFailedTitle", resourceCulture);
            }
        }
        
        public static string BookmarkLockNotProcessable {
            get {
                return ResourceManager.GetString("BookmarkLockNotProcessable", resourceCulture);
            }
        }
        
        public static string BookmarkLockNotSupported {
            get {
                return ResourceManager.GetString("BookmarkLockNotSupported", resourceCulture);
            }
        }
        
        public static string BookmarkNotFound {
            get {
                return ResourceManager.GetString("BookmarkNotFound", resourceCulture);
            }
        }
        
        public static string Bookmarks {
            get {
                return ResourceManager.GetString("Bookmarks", resourceCulture);
            }
        }
        
        public static string BookmarkSaveFailedMessage {
            get {
                return ResourceManager.GetString("BookmarkSaveFailedMessage", resourceCulture);
            }
        }
        
        public static string BookmarkSaveFailedNoClips {
            get {
                return ResourceManager.GetString("BookmarkSaveFailedNoClips", resourceCulture);
            }
        }
        
        public static string BookmarkSaveFailedNoPermission {
            get {
                return ResourceManager.GetString("BookmarkSaveFailedNoPermission", resourceCulture);
            }
        }
        
        public static string BookmarksHiddenItemsTooltip {
            get {
                return ResourceManager.GetString("BookmarksHiddenItemsTooltip", resourceCulture);
            }
        }
        
        public static string BookmarkSourceNotFound {
            get {
                return ResourceManager.GetString("BookmarkSourceNotFound", resourceCulture);
            }
        }
        
        public static string BookmarksWithLock {
            get {
                return ResourceManager.GetString("BookmarksWithLock", resourceCulture);
            }
        }
        
        public static string BrowseButton {
            get {
                return ResourceManager.GetString("BrowseButton", resourceCulture);
            }
        }
        
        public static string BrowseButtonLabel {
            get {
                return ResourceManager.GetString("BrowseButtonLabel", resourceCulture);
            }
        }
        
        public static string BrowseEllipsis {
            get {
                return ResourceManager.GetString("BrowseEllipsis", resourceCulture);
            }
        }
        
        public static string BrowseLabel {
            get {
                return ResourceManager.GetString("BrowseLabel", resourceCulture);
            }
        }
        
        public static string C_ADD_Description {
            get {
                return ResourceManager.GetString("C_ADD_Description", resourceCulture);
            }
        }
        
        public static string C_PEL_ADD_Description {
            get {
                return ResourceManager.GetString("C_PEL_ADD_Description", resourceCulture);
            }
        }
        
        public static string CallUpCameraButton {
            get {
                return ResourceManager.GetString("CallUpCameraButton", resourceCulture);
            }
        }
        
        public static string CallUpCameraNotFoundText {
            get {
                return ResourceManager.GetString("CallUpCameraNotFoundText", resourceCulture);
            }
        }
        
        public static string CallUpJumpToTimeButton {
            get {
                return ResourceManager.GetString("CallUpJumpToTimeButton", resourceCulture);
            }
        }
        
        public static string CallUpNumber {
            get {
                return ResourceManager.GetString("CallUpNumber", resourceCulture);
            }
        }
        
        public static string CameraAssignedLabel {
            get {
                return ResourceManager.GetString("CameraAssignedLabel", resourceCulture);
            }
        }
        
        public static string CameraAssignmentsLabel {
            get {
                return ResourceManager.GetString("CameraAssignmentsLabel", resourceCulture);
            }
        }
        
        public static string CameraCallupNoMonitorPermissionWarning {
            get {
                return ResourceManager.GetString("CameraCallupNoMonitorPermissionWarning", resourceCulture);
            }
        }
        
        public static string CameraFromAggregatedSiteTooltip {
            get {
                return ResourceManager.GetString("CameraFromAggregatedSiteTooltip", resourceCulture);
            }
        }
        
        public static string CameraLabel {
            get {
                return ResourceManager.GetString("CameraLabel", resourceCulture);
            }
        }
        
        public static string CameraNameToolTipTextFormat {
            get {
                return ResourceManager.GetString("CameraNameToolTipTextFormat", resourceCulture);
            }
        }
        
        public static string CameraNotAddedToFolderTagError {
            get {
                return ResourceManager.GetString("CameraNotAddedToFolderTagError", resourceCulture);
            }
        }
        
        public static string CameraNotAddedToFolderTagMultiError {
            get {
                return ResourceManager.GetString("CameraNotAddedToFolderTagMultiError", resourceCulture);
            }
        }
        
        public static string CameraNumberColorLabel {
            get {
                return ResourceManager.GetString("CameraNumberColorLabel", resourceCulture);
            }
        }
        
        public static string CameraPasswordHelpText {
            get {
                return ResourceManager.GetString("CameraPasswordHelpText", resourceCulture);
            }
        }
        
        public static string Cameras {
            get {
                return ResourceManager.GetString("Cameras", resourceCulture);
            }
        }
        
        public static string CamerasAssignedLabel {
            get {
                return ResourceManager.GetString("CamerasAssignedLabel", resourceCulture);
            }
        }
        
        public static string CameraStorageFilter {
            get {
                return ResourceManager.GetString("CameraStorageFilter", resourceCulture);
            }
        }
        
        public static string CameratoServerLabel {
            get {
                return ResourceManager.GetString("CameratoServerLabel", resourceCulture);
            }
        }
        
        public static string CameraUnauthenticatedLabel {
            get {
                return ResourceManager.GetString("CameraUnauthenticatedLabel", resourceCulture);
            }
        }
        
        public static string CameraUnavailableLabel {
            get {
                return ResourceManager.GetString("CameraUnavailableLabel", resourceCulture);
            }
        }
        
        public static string CameraUserDuplicateMessage {
            get {
                return ResourceManager.GetString("CameraUserDuplicateMessage", resourceCulture);
            }
        }
        
        public static string CameraUserFailedAddErrorMessage {
            get {
                return ResourceManager.GetString("CameraUserFailedAddErrorMessage", resourceCulture);
            }
        }
        
        public static string CameraUserFailedDeleteErrorMessage {
            get {
                return ResourceManager.GetString("CameraUserFailedDeleteErrorMessage", resourceCulture);
            }
        }
        
        public static string CameraUsernameHelpText {
            get {
                return ResourceManager.GetString("CameraUsernameHelpText", resourceCulture);
            }
        }
        
        public static string CameraUserNewAddedMessage {
            get {
                return ResourceManager.GetString("CameraUserNewAddedMessage", resourceCulture);
            }
        }
        
        public static string CameraUserUpdatedMessage {
            get {
                return ResourceManager.GetString("CameraUserUpdatedMessage", resourceCulture);
            }
        }
        
        public static string CameraUserUpdateFailedMessage {
            get {
                return ResourceManager.GetString("CameraUserUpdateFailedMessage", resourceCulture);
            }
        }
        
        public static string CancelAndExit {
            get {
                return ResourceManager.GetString("CancelAndExit", resourceCulture);
            }
        }
        
        public static string CancelButton {
            get {
                return ResourceManager.GetString("CancelButton", resourceCulture);
            }
        }
        
        public static string CancelButtonTooltip {
            get {
                return ResourceManager.GetString("CancelButtonTooltip", resourceCulture);
            }
        }
        
        public static string CancelChangesLabel {
            get {
                return ResourceManager.GetString("CancelChangesLabel", resourceCulture);
            }
        }
        
        public static string CancelConfirmationText {
            get {
                return ResourceManager.GetString("CancelConfirmationText", resourceCulture);
            }
        }
        
        public static string CancelConfirmationTitle {
            get {
                return ResourceManager.GetString("CancelConfirmationTitle", resourceCulture);
            }
        }
        
        public static string CancelDownloadingExportConfirmationMessage {
            get {
                return ResourceManager.GetString("CancelDownloadingExportConfirmationMessage", resourceCulture);
            }
        }
        
        public static string CancelExportConfirmationMessage {
            get {
                return ResourceManager.GetString("CancelExportConfirmationMessage", resourceCulture);
            }
        }
        
        public static string CancelLabel {
            get {
                return ResourceManager.GetString("CancelLabel", resourceCulture);
            }
        }
        
        public static string CancelPreparingExportConfirmationMessage {
            get {
                return ResourceManager.GetString("CancelPreparingExportConfirmationMessage", resourceCulture);
            }
        }
        
        public static string CannotCloseExportArchiveWindowContent {
            get {
                return ResourceManager.GetString("CannotCloseExportArchiveWindowContent", resourceCulture);
            }
        }
        
        public static string CannotCloseExportArchiveWindowTitle {
            get {
                return ResourceManager.GetString("CannotCloseExportArchiveWindowTitle", resourceCulture);
            }
        }
        
        public static string CannotSaveSharedSystemConfigurationLabel {
            get {
                return ResourceManager.GetString("CannotSaveSharedSystemConfigurationLabel", resourceCulture);
            }
        }
    }
}
