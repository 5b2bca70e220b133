namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {

        public static string ExportPlayer_NextClipButtonTooltip {
            get {
                return ResourceManager.GetString("ExportPlayer_NextClipButtonTooltip", resourceCulture);
            }
        }
        
        public static string ExportPlayer_NoClipsLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_NoClipsLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_NoRecordingText {
            get {
                return ResourceManager.GetString("ExportPlayer_NoRecordingText", resourceCulture);
            }
        }

        public static string ExportPlayer_NotEncryptedLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_NotEncryptedLabel", resourceCulture);
            }
        }

        public static string ExportPlayer_NotTamperFreeDetailedLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_NotTamperFreeDetailedLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_NotTamperFreeLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_NotTamperFreeLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_OpenInPlayerButton {
            get {
                return ResourceManager.GetString("ExportPlayer_OpenInPlayerButton", resourceCulture);
            }
        }
        
        public static string ExportPlayer_PasswordInputLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_PasswordInputLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_PasswordInvalidLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_PasswordInvalidLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_PasswordWindowTitle {
            get {
                return ResourceManager.GetString("ExportPlayer_PasswordWindowTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayer_PreviousClipButtonTooltip {
            get {
                return ResourceManager.GetString("ExportPlayer_PreviousClipButtonTooltip", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ProcessReexport_ClipIndex {
            get {
                return ResourceManager.GetString("ExportPlayer_ProcessReexport_ClipIndex", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ProcessReexport_HeaderText {
            get {
                return ResourceManager.GetString("ExportPlayer_ProcessReexport_HeaderText", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ProcessReexport_OpenFolder {
            get {
                return ResourceManager.GetString("ExportPlayer_ProcessReexport_OpenFolder", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ProcessReexport_Percent {
            get {
                return ResourceManager.GetString("ExportPlayer_ProcessReexport_Percent", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ProcessReexport_SlowWarning {
            get {
                return ResourceManager.GetString("ExportPlayer_ProcessReexport_SlowWarning", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ProcessReexport_Success {
            get {
                return ResourceManager.GetString("ExportPlayer_ProcessReexport_Success", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ReexportError_Failed {
            get {
                return ResourceManager.GetString("ExportPlayer_ReexportError_Failed", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ReexportError_HeaderText {
            get {
                return ResourceManager.GetString("ExportPlayer_ReexportError_HeaderText", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ReexportError_Information {
            get {
                return ResourceManager.GetString("ExportPlayer_ReexportError_Information", resourceCulture);
            }
        }
        
        public static string ExportPlayer_SignatureFileMissingDetailedLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_SignatureFileMissingDetailedLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_SignatureFileMissingLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_SignatureFileMissingLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_SnapshotFailedText {
            get {
                return ResourceManager.GetString("ExportPlayer_SnapshotFailedText", resourceCulture);
            }
        }
        
        public static string ExportPlayer_SnapshotFailedTitle {
            get {
                return ResourceManager.GetString("ExportPlayer_SnapshotFailedTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_AviWarning {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_AviWarning", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_ClipsColumnHeader {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_ClipsColumnHeader", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_ClipsLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_ClipsLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_DestinationLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_DestinationLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_DisabledExportButton {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_DisabledExportButton", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_DiskSpaceWarning {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_DiskSpaceWarning", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_ExportButton {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_ExportButton", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_FormatLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_FormatLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_StartReexport_HeaderText {
            get {
                return ResourceManager.GetString("ExportPlayer_StartReexport_HeaderText", resourceCulture);
            }
        }
        
        public static string ExportPlayer_TamperFreeDetailedLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_TamperFreeDetailedLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_TamperFreeLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_TamperFreeLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_TamperValidationWindowTitle {
            get {
                return ResourceManager.GetString("ExportPlayer_TamperValidationWindowTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayer_UnknownStartTimeLabel {
            get {
                return ResourceManager.GetString("ExportPlayer_UnknownStartTimeLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayer_UnlockButton {
            get {
                return ResourceManager.GetString("ExportPlayer_UnlockButton", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ViewMenu_ShowCameraInfo {
            get {
                return ResourceManager.GetString("ExportPlayer_ViewMenu_ShowCameraInfo", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ViewMenu_ViewMultipleClips {
            get {
                return ResourceManager.GetString("ExportPlayer_ViewMenu_ViewMultipleClips", resourceCulture);
            }
        }
        
        public static string ExportPlayer_ViewMenu_ViewSingleClips {
            get {
                return ResourceManager.GetString("ExportPlayer_ViewMenu_ViewSingleClips", resourceCulture);
            }
        }
        
        public static string ExportPlayerAlreadyRunningDialogMessage {
            get {
                return ResourceManager.GetString("ExportPlayerAlreadyRunningDialogMessage", resourceCulture);
            }
        }
        
        public static string ExportPlayerAppTitle {
            get {
                return ResourceManager.GetString("ExportPlayerAppTitle", resourceCulture);
            }
        }

        public static string ExportPlayerClipsFooterCountLabel {
            get {
                return ResourceManager.GetString("ExportPlayerClipsFooterCountLabel", resourceCulture);
            }
        }
        
        public static string ExportPlayerErrorLoadingFileDialogMessage {
            get {
                return ResourceManager.GetString("ExportPlayerErrorLoadingFileDialogMessage", resourceCulture);
            }
        }
        
        public static string ExportPlayerErrorLoadingFileDialogTitle {
            get {
                return ResourceManager.GetString("ExportPlayerErrorLoadingFileDialogTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayerExitingUnexpectedlyDialogMessage {
            get {
                return ResourceManager.GetString("ExportPlayerExitingUnexpectedlyDialogMessage", resourceCulture);
            }
        }
        
        public static string ExportPlayerExitingUnexpectedlyDialogTitle {
            get {
                return ResourceManager.GetString("ExportPlayerExitingUnexpectedlyDialogTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayerFileNotFoundDialogMessage {
            get {
                return ResourceManager.GetString("ExportPlayerFileNotFoundDialogMessage", resourceCulture);
            }
        }
        
        public static string ExportPlayerFileNotFoundDialogTitle {
            get {
                return ResourceManager.GetString("ExportPlayerFileNotFoundDialogTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayerInUseErrorMessage {
            get {
                return ResourceManager.GetString("ExportPlayerInUseErrorMessage", resourceCulture);
            }
        }
        
        public static string ExportPlayerInvalidFileFormatDialogMessage {
            get {
                return ResourceManager.GetString("ExportPlayerInvalidFileFormatDialogMessage", resourceCulture);
            }
        }
        
        public static string ExportPlayerInvalidFileFormatDialogTitle {
            get {
                return ResourceManager.GetString("ExportPlayerInvalidFileFormatDialogTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayerOpenFileDialogFilterText {
            get {
                return ResourceManager.GetString("ExportPlayerOpenFileDialogFilterText", resourceCulture);
            }
        }
        
        public static string ExportPlayerOpenFileDialogTitle {
            get {
                return ResourceManager.GetString("ExportPlayerOpenFileDialogTitle", resourceCulture);
            }
        }
        
        public static string ExportPlayerShowOpteraImmersiveIndicator {
            get {
                return ResourceManager.GetString("ExportPlayerShowOpteraImmersiveIndicator", resourceCulture);
            }
        }
        
        public static string ExportPlayerVideoInfoToolTip {
            get {
                return ResourceManager.GetString("ExportPlayerVideoInfoToolTip", resourceCulture);
            }
        }
        
        public static string ExportPlaylistButtonTooltip {
            get {
                return ResourceManager.GetString("ExportPlaylistButtonTooltip", resourceCulture);
            }
        }
        
        public static string ExportPlaylistConfirmationDialogTitle {
            get {
                return ResourceManager.GetString("ExportPlaylistConfirmationDialogTitle", resourceCulture);
            }
        }
        
        public static string ExportPlaylistCountLabel {
            get {
                return ResourceManager.GetString("ExportPlaylistCountLabel", resourceCulture);
            }
        }
        
        public static string ExportPlaylistCreateButton {
            get {
                return ResourceManager.GetString("ExportPlaylistCreateButton", resourceCulture);
            }
        }
        
        public static string ExportPlaylistFailed {
            get {
                return ResourceManager.GetString("ExportPlaylistFailed", resourceCulture);
            }
        }
        
        public static string ExportPlaylistForLabel {
            get {
                return ResourceManager.GetString("ExportPlaylistForLabel", resourceCulture);
            }
        }
        
        public static string ExportPlaylistSucceeded {
            get {
                return ResourceManager.GetString("ExportPlaylistSucceeded", resourceCulture);
            }
        }
        
        public static string ExportPlaylistTitleInputLabel {
            get {
                return ResourceManager.GetString("ExportPlaylistTitleInputLabel", resourceCulture);
            }
        }
        
        public static string ExportPlaylistViewExportsButton {
            get {
                return ResourceManager.GetString("ExportPlaylistViewExportsButton", resourceCulture);
            }
        }
        
        public static string ExportPreviewExitButton {
            get {
                return ResourceManager.GetString("ExportPreviewExitButton", resourceCulture);
            }
        }
        
        public static string ExportPreviewExportButton {
            get {
                return ResourceManager.GetString("ExportPreviewExportButton", resourceCulture);
            }
        }
        
        public static string ExportPreviewRetrimButton {
            get {
                return ResourceManager.GetString("ExportPreviewRetrimButton", resourceCulture);
            }
        }
        
        public static string ExportPreviewSourceUnavailable {
            get {
                return ResourceManager.GetString("ExportPreviewSourceUnavailable", resourceCulture);
            }
        }
        
        public static string ExportPreviewTitleLabel {
            get {
                return ResourceManager.GetString("ExportPreviewTitleLabel", resourceCulture);
            }
        }

        public static string ExportRestoreFailed {
            get {
                return ResourceManager.GetString("ExportRestoreFailed", resourceCulture);
            }
        }
        
        public static string ExportRetrimApplyButton {
            get {
                return ResourceManager.GetString("ExportRetrimApplyButton", resourceCulture);
            }
        }
        
        public static string ExportRetrimCancelButton {
            get {
                return ResourceManager.GetString("ExportRetrimCancelButton", resourceCulture);
            }
        }
        
        public static string ExportRetrimTitleLabel {
            get {
                return ResourceManager.GetString("ExportRetrimTitleLabel", resourceCulture);
            }
        }
        
        public static string ExportRetryFailedMessage {
            get {
                return ResourceManager.GetString("ExportRetryFailedMessage", resourceCulture);
            }
        }

        public static string Exports {
            get {
                return ResourceManager.GetString("Exports", resourceCulture);
            }
        }
        
        public static string ExportSiteListFileNameLabel {
            get {
                return ResourceManager.GetString("ExportSiteListFileNameLabel", resourceCulture);
            }
        }
        
        public static string ExportSiteListLabel {
            get {
                return ResourceManager.GetString("ExportSiteListLabel", resourceCulture);
            }
        }
        
        public static string ExportSiteListTitle {
            get {
                return ResourceManager.GetString("ExportSiteListTitle", resourceCulture);
            }
        }
        
        public static string ExportSiteListToLocationLabel {
            get {
                return ResourceManager.GetString("ExportSiteListToLocationLabel", resourceCulture);
            }
        }
        
        public static string ExportSitesListIncludeCredentialsLabel {
            get {
                return ResourceManager.GetString("ExportSitesListIncludeCredentialsLabel", resourceCulture);
            }
        }
        
        public static string ExportSitesListIncludeCredentialsWarningText {
            get {
                return ResourceManager.GetString("ExportSitesListIncludeCredentialsWarningText", resourceCulture);
            }
        }
        
        public static string ExportSizeEstimateTooltip {
            get {
                return ResourceManager.GetString("ExportSizeEstimateTooltip", resourceCulture);
            }
        }
        
        public static string ExportSizeEstimateUnknownTooltip {
            get {
                return ResourceManager.GetString("ExportSizeEstimateUnknownTooltip", resourceCulture);
            }
        }
        
        public static string ExportSourceUnavailableLabel {
            get {
                return ResourceManager.GetString("ExportSourceUnavailableLabel", resourceCulture);
            }
        }
        
        public static string ExportStatusNoneText {
            get {
                return ResourceManager.GetString("ExportStatusNoneText", resourceCulture);
            }
        }
        
        public static string ExportStatusPleaseWait {
            get {
                return ResourceManager.GetString("ExportStatusPleaseWait", resourceCulture);
            }
        }
        
        public static string ExportStorageFullMessage {
            get {
                return ResourceManager.GetString("ExportStorageFullMessage", resourceCulture);
            }
        }
        
        public static string ExportStorageLabel {
            get {
                return ResourceManager.GetString("ExportStorageLabel", resourceCulture);
            }
        }
        
        public static string ExportStorageUnauthenticatedMessage {
            get {
                return ResourceManager.GetString("ExportStorageUnauthenticatedMessage", resourceCulture);
            }
        }
        
        public static string ExportStorageUnavailableMessage {
            get {
                return ResourceManager.GetString("ExportStorageUnavailableMessage", resourceCulture);
            }
        }
        
        public static string ExportsTrashBinWindowTitle {
            get {
                return ResourceManager.GetString("ExportsTrashBinWindowTitle", resourceCulture);
            }
        }
        
        public static string ExportStreamerAppTitle {
            get {
                return ResourceManager.GetString("ExportStreamerAppTitle", resourceCulture);
            }
        }
        
        public static string ExportSuccessfullyStartedLabel {
            get {
                return ResourceManager.GetString("ExportSuccessfullyStartedLabel", resourceCulture);
            }
        }
        
        public static string ExportTamperValidationCheckBox {
            get {
                return ResourceManager.GetString("ExportTamperValidationCheckBox", resourceCulture);
            }
        }
        
        public static string ExtensionsActionDescription {
            get {
                return ResourceManager.GetString("ExtensionsActionDescription", resourceCulture);
            }
        }
        
        public static string ExtensionsEmptyHeader {
            get {
                return ResourceManager.GetString("ExtensionsEmptyHeader", resourceCulture);
            }
        }
        
        public static string ExtensionsHeader {
            get {
                return ResourceManager.GetString("ExtensionsHeader", resourceCulture);
            }
        }
        
        public static string ExtensionsOverlayActionDescription {
            get {
                return ResourceManager.GetString("ExtensionsOverlayActionDescription", resourceCulture);
            }
        }
        
        public static string FailedCertInstallMessage {
            get {
                return ResourceManager.GetString("FailedCertInstallMessage", resourceCulture);
            }
        }
        
        public static string FailedCertWrongPasswordMessage {
            get {
                return ResourceManager.GetString("FailedCertWrongPasswordMessage", resourceCulture);
            }
        }
        
        public static string FailedDialogTitle {
            get {
                return ResourceManager.GetString("FailedDialogTitle", resourceCulture);
            }
        }
        
        public static string FailedLabel {
            get {
                return ResourceManager.GetString("FailedLabel", resourceCulture);
            }
        }
        
        public static string FailedLackingPermission {
            get {
                return ResourceManager.GetString("FailedLackingPermission", resourceCulture);
            }
        }
        
        public static string FailedLdapTestConnection {
            get {
                return ResourceManager.GetString("FailedLdapTestConnection", resourceCulture);
            }
        }
        
        public static string FailedLicenseActivationMessage {
            get {
                return ResourceManager.GetString("FailedLicenseActivationMessage", resourceCulture);
            }
        }
        
        public static string FailedLoadCertMessage {
            get {
                return ResourceManager.GetString("FailedLoadCertMessage", resourceCulture);
            }
        }
        
        public static string FailedMemberSystemTestConnection {
            get {
                return ResourceManager.GetString("FailedMemberSystemTestConnection", resourceCulture);
            }
        }
        
        public static string FailedToAddDeviceMessage {
            get {
                return ResourceManager.GetString("FailedToAddDeviceMessage", resourceCulture);
            }
        }
        
        public static string FailedToAddVxSystem {
            get {
                return ResourceManager.GetString("FailedToAddVxSystem", resourceCulture);
            }
        }
        
        public static string FailedToRestartMessage {
            get {
                return ResourceManager.GetString("FailedToRestartMessage", resourceCulture);
            }
        }
        
        public static string FailedToRestartVxSystemMessage {
            get {
                return ResourceManager.GetString("FailedToRestartVxSystemMessage", resourceCulture);
            }
        }
        
        public static string FailedToUpdateVxSystem {
            get {
                return ResourceManager.GetString("FailedToUpdateVxSystem", resourceCulture);
            }
        }
        
        public static string FailoverDeviceLabel {
            get {
                return ResourceManager.GetString("FailoverDeviceLabel", resourceCulture);
            }
        }
        
        public static string FailoverTooltip {
            get {
                return ResourceManager.GetString("FailoverTooltip", resourceCulture);
            }
        }
        
        public static string FastForwardTooltip {
            get {
                return ResourceManager.GetString("FastForwardTooltip", resourceCulture);
            }
        }
        
        public static string FeedbackOverlaySettingLabel {
            get {
                return ResourceManager.GetString("FeedbackOverlaySettingLabel", resourceCulture);
            }
        }
        
        public static string FieldIsRequiredLabel {
            get {
                return ResourceManager.GetString("FieldIsRequiredLabel", resourceCulture);
            }
        }
        
        public static string FileExtensionErrorDialog {
            get {
                return ResourceManager.GetString("FileExtensionErrorDialog", resourceCulture);
            }
        }
        
        public static string FileExtensionErrorDialogMessage {
            get {
                return ResourceManager.GetString("FileExtensionErrorDialogMessage", resourceCulture);
            }
        }
        
        public static string FileFilterDescriptionForCSV {
            get {
                return ResourceManager.GetString("FileFilterDescriptionForCSV", resourceCulture);
            }
        }
        
        public static string FileFilterDescriptionForPDF {
            get {
                return ResourceManager.GetString("FileFilterDescriptionForPDF", resourceCulture);
            }
        }
        
        public static string FileFilterDescriptionForPlainText {
            get {
                return ResourceManager.GetString("FileFilterDescriptionForPlainText", resourceCulture);
            }
        }
        
        public static string FileIOErrorNoSpace {
            get {
                return ResourceManager.GetString("FileIOErrorNoSpace", resourceCulture);
            }
        }
        
        public static string FileIOErrorNotAllowed {
            get {
                return ResourceManager.GetString("FileIOErrorNotAllowed", resourceCulture);
            }
        }
        
        public static string FileIOErrorOpenForWrite {
            get {
                return ResourceManager.GetString("FileIOErrorOpenForWrite", resourceCulture);
            }
        }
        
        public static string FileIOErrorRead {
            get {
                return ResourceManager.GetString("FileIOErrorRead", resourceCulture);
            }
        }
        
        public static string FileIOErrorSeek {
            get {
                return ResourceManager.GetString("FileIOErrorSeek", resourceCulture);
            }
        }
        
        public static string FileIOErrorWrite {
            get {
                return ResourceManager.GetString("FileIOErrorWrite", resourceCulture);
            }
        }
        
        public static string FilesToConvert {
            get {
                return ResourceManager.GetString("FilesToConvert", resourceCulture);
            }
        }
        
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        public static string FilterAnalyticsDataSourceFilterTypeALLText {
            get {
                return ResourceManager.GetString("FilterAnalyticsDataSourceFilterTypeALLText", resourceCulture);
            }
        }
        
        public static string FilterAnalyticsDataSourceFilterTypeUNASSIGNEDText {
            get {
                return ResourceManager.GetString("FilterAnalyticsDataSourceFilterTypeUNASSIGNEDText", resourceCulture);
            }
        }
        
        public static string FilterByRole {
            get {
                return ResourceManager.GetString("FilterByRole", resourceCulture);
            }
        }
        
        public static string FilterByStatusTitle {
            get {
                return ResourceManager.GetString("FilterByStatusTitle", resourceCulture);
            }
        }
        
        public static string FilterByTypeTitle {
            get {
                return ResourceManager.GetString("FilterByTypeTitle", resourceCulture);
            }
        }
        
        public static string FilterByUser {
            get {
                return ResourceManager.GetString("FilterByUser", resourceCulture);
            }
        }
        
        public static string FilterDiscoveryBannerCheckboxLabel {
            get {
                return ResourceManager.GetString("FilterDiscoveryBannerCheckboxLabel", resourceCulture);
            }
        }
        
        public static string FilterDisplayOtherSources {
            get {
                return ResourceManager.GetString("FilterDisplayOtherSources", resourceCulture);
            }
        }
        
        public static string FilterDisplayOtherSourcesLabel {
            get {
                return ResourceManager.GetString("FilterDisplayOtherSourcesLabel", resourceCulture);
            }
        }
        
        public static string FilterHintByNameOrID {
            get {
                return ResourceManager.GetString("FilterHintByNameOrID", resourceCulture);
            }
        }
        
        public static string FilterLabel {
            get {
                return ResourceManager.GetString("FilterLabel", resourceCulture);
            }
        }
        
        public static string FilterListByLabel {
            get {
                return ResourceManager.GetString("FilterListByLabel", resourceCulture);
            }
        }
        
        public static string FilterOffLabel {
            get {
                return ResourceManager.GetString("FilterOffLabel", resourceCulture);
            }
        }
        
        public static string FilterOffStatusLabel {
            get {
                return ResourceManager.GetString("FilterOffStatusLabel", resourceCulture);
            }
        }
        
        public static string FilterOnLabel {
            get {
                return ResourceManager.GetString("FilterOnLabel", resourceCulture);
            }
        }
        
        public static string FilterOnStatusLabel {
            get {
                return ResourceManager.GetString("FilterOnStatusLabel", resourceCulture);
            }
        }
        
        public static string FilterShowingLabel {
            get {
                return ResourceManager.GetString("FilterShowingLabel", resourceCulture);
            }
        }
        
        public static string FilterSourcesTagSelectorHeader {
            get {
                return ResourceManager.GetString("FilterSourcesTagSelectorHeader", resourceCulture);
            }
        }
        
        public static string FilterStateOffText {
            get {
                return ResourceManager.GetString("FilterStateOffText", resourceCulture);
            }
        }
        
        public static string FilterStateSetText {
            get {
                return ResourceManager.GetString("FilterStateSetText", resourceCulture);
            }
        }
        
        public static string FilterTagFilterTypeALLText {
            get {
                return ResourceManager.GetString("FilterTagFilterTypeALLText", resourceCulture);
            }
        }
        
        public static string FilterTagFilterTypeANYText {
            get {
                return ResourceManager.GetString("FilterTagFilterTypeANYText", resourceCulture);
            }
        }
        
        public static string FilterTagFilterTypeNONEText {
            get {
                return ResourceManager.GetString("FilterTagFilterTypeNONEText", resourceCulture);
            }
        }
        
        public static string FilterTextBoxTooltip {
            get {
                return ResourceManager.GetString("FilterTextBoxTooltip", resourceCulture);
            }
        }
        
        public static string FilterTitle {
            get {
                return ResourceManager.GetString("FilterTitle", resourceCulture);
            }
        }
        
        public static string FilterWatermarkText {
            get {
                return ResourceManager.GetString("FilterWatermarkText", resourceCulture);
            }
        }
        
        public static string FingerprintLabel {
            get {
                return ResourceManager.GetString("FingerprintLabel", resourceCulture);
            }
        }
        
        public static string FirmwareLabel {
            get {
                return ResourceManager.GetString("FirmwareLabel", resourceCulture);
            }
        }
        
        public static string FixedBufferSizeLabel {
            get {
                return ResourceManager.GetString("FixedBufferSizeLabel", resourceCulture);
            }
        }
        
        public static string FlexnetLoginLabel {
            get {
                return ResourceManager.GetString("FlexnetLoginLabel", resourceCulture);
            }
        }
        
        public static string FlowDirection {
            get {
                return ResourceManager.GetString("FlowDirection", resourceCulture);
            }
        }
        
        public static string FnoHostNotFoundMessage {
            get {
                return ResourceManager.GetString("FnoHostNotFoundMessage", resourceCulture);
            }
        }
        
        public static string FnoOperationFailedMessage {
            get {
                return ResourceManager.GetString("FnoOperationFailedMessage", resourceCulture);
            }
        }
        
        public static string FoldersLabel {
            get {
                return ResourceManager.GetString("FoldersLabel", resourceCulture);
            }
        }
        
        public static string FolderTagAddErrorText {
            get {
                return ResourceManager.GetString("FolderTagAddErrorText", resourceCulture);
            }
        }
        
        public static string FolderTagAddErrorTitle {
            get {
                return ResourceManager.GetString("FolderTagAddErrorTitle", resourceCulture);
            }
        }
        
        public static string FolderTagDeleteErrorText {
            get {
                return ResourceManager.GetString("FolderTagDeleteErrorText", resourceCulture);
            }
        }
        
        public static string FolderTagDeleteErrorTitle {
            get {
                return ResourceManager.GetString("FolderTagDeleteErrorTitle", resourceCulture);
            }
        }
        
        public static string FolderTagEditErrorText {
            get {
                return ResourceManager.GetString("FolderTagEditErrorText", resourceCulture);
            }
        }
        
        public static string FolderTagEditErrorTitle {
            get {
                return ResourceManager.GetString("FolderTagEditErrorTitle", resourceCulture);
            }
        }
        
        public static string FolderTagLabel {
            get {
                return ResourceManager.GetString("FolderTagLabel", resourceCulture);
            }
        }
        
        public static string FolderTagNameLengthErrorText {
            get {
                return ResourceManager.GetString("FolderTagNameLengthErrorText", resourceCulture);
            }
        }
        
        public static string FolderTagsDragTitle {
            get {
                return ResourceManager.GetString("FolderTagsDragTitle", resourceCulture);
            }
        }
        
        public static string FolderTagsErrorMultiTitle {
            get {
                return ResourceManager.GetString("FolderTagsErrorMultiTitle", resourceCulture);
            }
        }
        
        public static string FolderTagsErrorTitle {
            get {
                return ResourceManager.GetString("FolderTagsErrorTitle", resourceCulture);
            }
        }
        
        public static string FolderTagsFilterText1 {
            get {
                return ResourceManager.GetString("FolderTagsFilterText1", resourceCulture);
            }
        }
        
        public static string FolderTagsFilterText2 {
            get {
                return ResourceManager.GetString("FolderTagsFilterText2", resourceCulture);
            }
        }
        
        public static string FolderTagsNoClearText {
            get {
                return ResourceManager.GetString("FolderTagsNoClearText", resourceCulture);
            }
        }
        
        public static string FolderTagsNoCrudText {
            get {
                return ResourceManager.GetString("FolderTagsNoCrudText", resourceCulture);
            }
        }
        
        public static string FolderTagTooltip {
            get {
                return ResourceManager.GetString("FolderTagTooltip", resourceCulture);
            }
        }
        
        public static string ForcedEncryptionSectionTooltip {
            get {
                return ResourceManager.GetString("ForcedEncryptionSectionTooltip", resourceCulture);
            }
        }
        
        public static string ForceSavedViewAcceptanceInfoHoverText {
            get {
                return ResourceManager.GetString("ForceSavedViewAcceptanceInfoHoverText", resourceCulture);
            }
        }
        
        public static string ForRole {
            get {
                return ResourceManager.GetString("ForRole", resourceCulture);
            }
        }
        
        public static string Found1DeviceSoFarLabel {
            get {
                return ResourceManager.GetString("Found1DeviceSoFarLabel", resourceCulture);
            }
        }
        
        public static string FoundXDevicesSoFarLabel {
            get {
                return ResourceManager.GetString("FoundXDevicesSoFarLabel", resourceCulture);
            }
        }
        
        public static string FramerateDisplayStringFormat {
            get {
                return ResourceManager.GetString("FramerateDisplayStringFormat", resourceCulture);
            }
        }
        
        public static string FromLabel {
            get {
                return ResourceManager.GetString("FromLabel", resourceCulture);
            }
        }
        
        public static string FullFrameRateLabel {
            get {
                return ResourceManager.GetString("FullFrameRateLabel", resourceCulture);
            }
        }
        
        public static string FullFrameRateOnLabel {
            get {
                return ResourceManager.GetString("FullFrameRateOnLabel", resourceCulture);
            }
        }
        
        public static string FullLabel {
            get {
                return ResourceManager.GetString("FullLabel", resourceCulture);
            }
        }
        
        public static string FullScreenButtonTooltip {
            get {
                return ResourceManager.GetString("FullScreenButtonTooltip", resourceCulture);
            }
        }
        
        public static string FullScreenTabMenuItem {
            get {
                return ResourceManager.GetString("FullScreenTabMenuItem", resourceCulture);
            }
        }
        
        public static string Gbps {
            get {
                return ResourceManager.GetString("Gbps", resourceCulture);
            }
        }
        
        public static string GeneralPlayerFailureErrorMessage {
            get {
                return ResourceManager.GetString("GeneralPlayerFailureErrorMessage", resourceCulture);
            }
        }
        
        public static string GenerateReportAutomaticallyLabel {
            get {
                return ResourceManager.GetString("GenerateReportAutomaticallyLabel", resourceCulture);
            }
        }
    }
}
