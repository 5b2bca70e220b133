/*
 * Exposes localized UI text through static read-only string properties. Each getter passes one
 * fixed key literal, together with the shared resourceCulture value, to ResourceManager.GetString
 * and returns the result unchanged. The getters keep no state of their own, and none depends on
 * another, so they can be read in any order and any number of times. Every read performs a fresh
 * lookup, so the text follows whatever resourceCulture is at the moment of the call. The key
 * literal binds a property to its resource entry; the property name is only the C# handle callers
 * use.
 */
namespace Dranetia.Phoenix.Common.Resources
{
    public partial class PhoenixStrings {
        
        /// <summary>
        /// The key here is spelled the same as the property, but the two are linked only through
        /// this literal. Renaming the property leaves the lookup intact, while editing the string
        /// makes the getter read a different resource entry.
        /// </summary>
        public static string GenerateReportButtonTooltip {
            get {
                // This getter does not check for a missing entry: whatever GetString yields for an
                // absent key reaches the caller unchanged, so any UI that binds to it must cope
                // with that result.
                return ResourceManager.GetString("GenerateReportButtonTooltip", resourceCulture);
            }
        }
        
        public static string GenerateReportText {
            get {
                // Nothing is cached between calls. Two reads made before and after resourceCulture
                // changes can return different text, even though the key stays the same.
                return ResourceManager.GetString("GenerateReportText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses "ToolTip" with a capital T, while the report button key above uses
        /// "Tooltip". Each literal is passed exactly as written, so each spelling must match its
        /// own resource entry.
        /// </summary>
        public static string GeneratingReportToolTip {
            get {
                return ResourceManager.GetString("GeneratingReportToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The members are static, so callers read them without an instance. The class works as one
        /// shared table that every screen reads through the same ResourceManager and
        /// resourceCulture.
        /// </summary>
        public static string GenericAuxCommandText {
            get {
                return ResourceManager.GetString("GenericAuxCommandText", resourceCulture);
            }
        }
        
        public static string GenericDeviceDialogDifferentHostErrorText {
            get {
                return ResourceManager.GetString("GenericDeviceDialogDifferentHostErrorText", resourceCulture);
            }
        }
        
        public static string GenericDeviceDialogHeader {
            get {
                return ResourceManager.GetString("GenericDeviceDialogHeader", resourceCulture);
            }
        }
        
        public static string GenericDevicePasswordTooltip {
            get {
                return ResourceManager.GetString("GenericDevicePasswordTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The username and password tooltips are two separate keys. The getter returns only
        /// display text and reads nothing from the dialog whose fields it describes.
        /// </summary>
        public static string GenericDeviceUsernameTooltip {
            get {
                return ResourceManager.GetString("GenericDeviceUsernameTooltip", resourceCulture);
            }
        }
        
        public static string GenericFilterHintText {
            get {
                return ResourceManager.GetString("GenericFilterHintText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "Get" prefix belongs to the key and property name only. This is a plain property
        /// getter, so bindings read it like any other entry, with no arguments.
        /// </summary>
        public static string GetCertPasswordMessage {
            get {
                return ResourceManager.GetString("GetCertPasswordMessage", resourceCulture);
            }
        }
        
        public static string GetConfigFailureMessage {
            get {
                return ResourceManager.GetString("GetConfigFailureMessage", resourceCulture);
            }
        }
        
        public static string GetLogsText {
            get {
                return ResourceManager.GetString("GetLogsText", resourceCulture);
            }
        }
        
        public static string GetLogsTitle {
            get {
                return ResourceManager.GetString("GetLogsTitle", resourceCulture);
            }
        }
        
        public static string GetPasswordButtonContent {
            get {
                return ResourceManager.GetString("GetPasswordButtonContent", resourceCulture);
            }
        }
        
        public static string GetPasswordButtonLabel {
            get {
                return ResourceManager.GetString("GetPasswordButtonLabel", resourceCulture);
            }
        }
        
        public static string GlobalEventConfigAdvancedSettingsLabel {
            get {
                return ResourceManager.GetString("GlobalEventConfigAdvancedSettingsLabel", resourceCulture);
            }
        }
        
        public static string GlobalLabel {
            get {
                return ResourceManager.GetString("GlobalLabel", resourceCulture);
            }
        }
        
        public static string GlobalProfileText {
            get {
                return ResourceManager.GetString("GlobalProfileText", resourceCulture);
            }
        }
        
        public static string GlobalSaveTabCheckBox {
            get {
                return ResourceManager.GetString("GlobalSaveTabCheckBox", resourceCulture);
            }
        }
        
        public static string GlobalSaveWorkspaceCheckBox {
            get {
                return ResourceManager.GetString("GlobalSaveWorkspaceCheckBox", resourceCulture);
            }
        }
        
        public static string GlobalShortcutsTooltip {
            get {
                return ResourceManager.GetString("GlobalShortcutsTooltip", resourceCulture);
            }
        }
        
        public static string GlobalTagsCheckBox {
            get {
                return ResourceManager.GetString("GlobalTagsCheckBox", resourceCulture);
            }
        }
        
        public static string GlobalTooltip {
            get {
                return ResourceManager.GetString("GlobalTooltip", resourceCulture);
            }
        }
        
        public static string GlobalUserSettings {
            get {
                return ResourceManager.GetString("GlobalUserSettings", resourceCulture);
            }
        }
        
        /// <summary>
        /// The load-failure and update-failure texts are separate entries, each looked up on its
        /// own. A caller reporting a settings error has to pick one explicitly; neither getter
        /// chooses for it.
        /// </summary>
        public static string GlobalUserSettingsLoadError {
            get {
                return ResourceManager.GetString("GlobalUserSettingsLoadError", resourceCulture);
            }
        }
        
        public static string GlobalUserSettingsUpdateError {
            get {
                return ResourceManager.GetString("GlobalUserSettingsUpdateError", resourceCulture);
            }
        }
        
        public static string GlobalViewsOnly {
            get {
                return ResourceManager.GetString("GlobalViewsOnly", resourceCulture);
            }
        }
        
        public static string GoBackText {
            get {
                return ResourceManager.GetString("GoBackText", resourceCulture);
            }
        }
        
        public static string GoButton {
            get {
                return ResourceManager.GetString("GoButton", resourceCulture);
            }
        }
        
        public static string GoLiveButton {
            get {
                return ResourceManager.GetString("GoLiveButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and its key begin with a lower-case letter. Callers must write
        /// gridColumnAction exactly, and the resource entry must carry the same casing for the
        /// literal to find it.
        /// </summary>
        public static string gridColumnAction {
            get {
                return ResourceManager.GetString("gridColumnAction", resourceCulture);
            }
        }
        
        public static string gridColumnActivationId {
            get {
                return ResourceManager.GetString("gridColumnActivationId", resourceCulture);
            }
        }
        
        public static string gridColumnAddedOn {
            get {
                return ResourceManager.GetString("gridColumnAddedOn", resourceCulture);
            }
        }
        
        public static string gridColumnDate {
            get {
                return ResourceManager.GetString("gridColumnDate", resourceCulture);
            }
        }
        
        public static string gridColumnExpireDate {
            get {
                return ResourceManager.GetString("gridColumnExpireDate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The grid column keys mix a lower-case "gridColumn" prefix with an upper-case
        /// "GridColumn" one. Both forms sit side by side, and each getter looks up only its own
        /// literal.
        /// </summary>
        public static string GridColumnFileType {
            get {
                return ResourceManager.GetString("GridColumnFileType", resourceCulture);
            }
        }
        
        public static string GridColumnGeneratedDateTime {
            get {
                return ResourceManager.GetString("GridColumnGeneratedDateTime", resourceCulture);
            }
        }
        
        public static string gridColumnInUse {
            get {
                return ResourceManager.GetString("gridColumnInUse", resourceCulture);
            }
        }
        
        public static string gridColumnName {
            get {
                return ResourceManager.GetString("gridColumnName", resourceCulture);
            }
        }
        
        public static string gridColumnProjExpiration {
            get {
                return ResourceManager.GetString("gridColumnProjExpiration", resourceCulture);
            }
        }
        
        public static string gridColumnRemaining {
            get {
                return ResourceManager.GetString("gridColumnRemaining", resourceCulture);
            }
        }
        
        public static string gridColumnStatus {
            get {
                return ResourceManager.GetString("gridColumnStatus", resourceCulture);
            }
        }
        
        public static string gridColumnTotal {
            get {
                return ResourceManager.GetString("gridColumnTotal", resourceCulture);
            }
        }
        
        public static string gridColumnType {
            get {
                return ResourceManager.GetString("gridColumnType", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key does not use the gridColumn prefix that its neighbours share. Grouping by
        /// prefix plays no part in the lookup; only the full literal does.
        /// </summary>
        public static string gridCurrBalance {
            get {
                return ResourceManager.GetString("gridCurrBalance", resourceCulture);
            }
        }
        
        public static string GridLayoutListEmptyContentModeHeader {
            get {
                return ResourceManager.GetString("GridLayoutListEmptyContentModeHeader", resourceCulture);
            }
        }
        
        public static string GridLayoutListNewInvestigationLabel {
            get {
                return ResourceManager.GetString("GridLayoutListNewInvestigationLabel", resourceCulture);
            }
        }
        
        public static string GridLayoutMenuHeader {
            get {
                return ResourceManager.GetString("GridLayoutMenuHeader", resourceCulture);
            }
        }
        
        public static string GridsLayoutButtonTooltip {
            get {
                return ResourceManager.GetString("GridsLayoutButtonTooltip", resourceCulture);
            }
        }
        
        public static string GridsLayoutHeader {
            get {
                return ResourceManager.GetString("GridsLayoutHeader", resourceCulture);
            }
        }
        
        public static string GroupTypeDataSourcesText {
            get {
                return ResourceManager.GetString("GroupTypeDataSourcesText", resourceCulture);
            }
        }
        
        public static string GroupTypeDevicesText {
            get {
                return ResourceManager.GetString("GroupTypeDevicesText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The truncated and full data-source texts are distinct entries. The getter does no
        /// shortening itself: any truncation lives in the stored text or in the caller.
        /// </summary>
        public static string GroupTypeTruncatedDataSourcesText {
            get {
                return ResourceManager.GetString("GroupTypeTruncatedDataSourcesText", resourceCulture);
            }
        }
        
        public static string GroupTypeTruncatedDevicesText {
            get {
                return ResourceManager.GetString("GroupTypeTruncatedDevicesText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stored filter text is returned as is. The getter builds no pattern and checks no
        /// format, so any file dialog using it relies entirely on the resource content.
        /// </summary>
        public static string GZipFileFilter {
            get {
                return ResourceManager.GetString("GZipFileFilter", resourceCulture);
            }
        }
        
        public static string HardwareResourcesExhaustedErrorMessage {
            get {
                return ResourceManager.GetString("HardwareResourcesExhaustedErrorMessage", resourceCulture);
            }
        }
        
        public static string HelpBoxTitle {
            get {
                return ResourceManager.GetString("HelpBoxTitle", resourceCulture);
            }
        }
        
        public static string HelpDranetiaToolsMenuLabel {
            get {
                return ResourceManager.GetString("HelpDranetiaToolsMenuLabel", resourceCulture);
            }
        }
        
        public static string HideCellAlertsDescription {
            get {
                return ResourceManager.GetString("HideCellAlertsDescription", resourceCulture);
            }
        }
        
        public static string HideCertificateDetails {
            get {
                return ResourceManager.GetString("HideCertificateDetails", resourceCulture);
            }
        }
        
        public static string HideObjectBoundingBoxesLabel {
            get {
                return ResourceManager.GetString("HideObjectBoundingBoxesLabel", resourceCulture);
            }
        }
        
        public static string HideObjectDetectionZonesLabel {
            get {
                return ResourceManager.GetString("HideObjectDetectionZonesLabel", resourceCulture);
            }
        }
        
        public static string HighTemperatureThresholdLabel {
            get {
                return ResourceManager.GetString("HighTemperatureThresholdLabel", resourceCulture);
            }
        }
        
        public static string HistoricalNamesHeaderPrevNames {
            get {
                return ResourceManager.GetString("HistoricalNamesHeaderPrevNames", resourceCulture);
            }
        }
        
        public static string HistoricalNamesHeaderUsedUntil {
            get {
                return ResourceManager.GetString("HistoricalNamesHeaderUsedUntil", resourceCulture);
            }
        }
        
        public static string HomePresetMenuItem {
            get {
                return ResourceManager.GetString("HomePresetMenuItem", resourceCulture);
            }
        }
        
        public static string HostLabel {
            get {
                return ResourceManager.GetString("HostLabel", resourceCulture);
            }
        }
        
        public static string HostnameLabel {
            get {
                return ResourceManager.GetString("HostnameLabel", resourceCulture);
            }
        }
        
        public static string HourLabel {
            get {
                return ResourceManager.GetString("HourLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The separator comes back as a string, not a char. Time-formatting callers receive
        /// whatever text the resource holds, however long it is.
        /// </summary>
        public static string HourMinutesSecondsSeparator {
            get {
                return ResourceManager.GetString("HourMinutesSecondsSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        /// The capitalized and plain hour labels are two entries rather than one value with casing
        /// applied. The getter changes no case, so each form must be kept in the resource itself.
        /// </summary>
        public static string HoursCapitalizedLabel {
            get {
                return ResourceManager.GetString("HoursCapitalizedLabel", resourceCulture);
            }
        }
        
        public static string HoursLabel {
            get {
                return ResourceManager.GetString("HoursLabel", resourceCulture);
            }
        }
        
        public static string HttpCommunicationErrorMessage {
            get {
                return ResourceManager.GetString("HttpCommunicationErrorMessage", resourceCulture);
            }
        }
        
        public static string HttpErrorGeneric {
            get {
                return ResourceManager.GetString("HttpErrorGeneric", resourceCulture);
            }
        }
        
        /// <summary>
        /// The known and unknown HTTP error texts are separate keys. The caller decides which one
        /// applies; this getter neither inspects an error nor picks between them.
        /// </summary>
        public static string HttpKnownErrorMessage {
            get {
                return ResourceManager.GetString("HttpKnownErrorMessage", resourceCulture);
            }
        }
        
        public static string HttpsCertificateLabel {
            get {
                return ResourceManager.GetString("HttpsCertificateLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This returns label text for a port field, not a port number. Nothing here reads or
        /// parses a port value.
        /// </summary>
        public static string HttpsPortLabel {
            get {
                return ResourceManager.GetString("HttpsPortLabel", resourceCulture);
            }
        }
        
        public static string HttpUnknownErrorMessage {
            get {
                return ResourceManager.GetString("HttpUnknownErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The scale comes back as text. Any numeric use needs the caller to parse it, and this
        /// getter does no conversion or range check.
        /// </summary>
        public static string IconScale {
            get {
                return ResourceManager.GetString("IconScale", resourceCulture);
            }
        }
        
        public static string IDLabel {
            get {
                return ResourceManager.GetString("IDLabel", resourceCulture);
            }
        }
        
        public static string IgnoreButtonContent {
            get {
                return ResourceManager.GetString("IgnoreButtonContent", resourceCulture);
            }
        }
        
        public static string ImagingConfigLabel {
            get {
                return ResourceManager.GetString("ImagingConfigLabel", resourceCulture);
            }
        }
        
        public static string ImmersiveCellLayoutLabel {
            get {
                return ResourceManager.GetString("ImmersiveCellLayoutLabel", resourceCulture);
            }
        }
        
        public static string ImmersiveCellLayoutTooltip {
            get {
                return ResourceManager.GetString("ImmersiveCellLayoutTooltip", resourceCulture);
            }
        }
        
        public static string ImmersiveOnlyCellLayoutRadioButton {
            get {
                return ResourceManager.GetString("ImmersiveOnlyCellLayoutRadioButton", resourceCulture);
            }
        }
        
        public static string ImmersivePanoramicVideoPrefsLabel {
            get {
                return ResourceManager.GetString("ImmersivePanoramicVideoPrefsLabel", resourceCulture);
            }
        }
        
        public static string ImmersivePanoramicVideoPrefsShow {
            get {
                return ResourceManager.GetString("ImmersivePanoramicVideoPrefsShow", resourceCulture);
            }
        }
        
        public static string ImportFailedToSaveToLoginManager {
            get {
                return ResourceManager.GetString("ImportFailedToSaveToLoginManager", resourceCulture);
            }
        }
        
        public static string ImportLabel {
            get {
                return ResourceManager.GetString("ImportLabel", resourceCulture);
            }
        }
        
        public static string ImportLicenseFileButton {
            get {
                return ResourceManager.GetString("ImportLicenseFileButton", resourceCulture);
            }
        }
        
        public static string ImportSiteListLabel {
            get {
                return ResourceManager.GetString("ImportSiteListLabel", resourceCulture);
            }
        }
        
        public static string ImportSiteListTitle {
            get {
                return ResourceManager.GetString("ImportSiteListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The open-file filter text and the dialog title are looked up independently, so a dialog
        /// needs both reads to fill its filter and its caption.
        /// </summary>
        public static string ImportSitesOpenFileDialogFilterText {
            get {
                return ResourceManager.GetString("ImportSitesOpenFileDialogFilterText", resourceCulture);
            }
        }
        
        public static string ImportSitesOpenFileDialogTitle {
            get {
                return ResourceManager.GetString("ImportSitesOpenFileDialogTitle", resourceCulture);
            }
        }
        
        public static string ImportUtilityCadSetupDesc {
            get {
                return ResourceManager.GetString("ImportUtilityCadSetupDesc", resourceCulture);
            }
        }
        
        public static string ImportUtilityCameraSetupDesc {
            get {
                return ResourceManager.GetString("ImportUtilityCameraSetupDesc", resourceCulture);
            }
        }
        
        public static string InactiveLabel {
            get {
                return ResourceManager.GetString("InactiveLabel", resourceCulture);
            }
        }
        
        public static string InactiveStatusTooltip {
            get {
                return ResourceManager.GetString("InactiveStatusTooltip", resourceCulture);
            }
        }
        
        public static string IncapableHardwareErrorMessage {
            get {
                return ResourceManager.GetString("IncapableHardwareErrorMessage", resourceCulture);
            }
        }
        
        public static string IncludeCamerasLabel {
            get {
                return ResourceManager.GetString("IncludeCamerasLabel", resourceCulture);
            }
        }
        
        public static string IncludeColumnInfoLabel {
            get {
                return ResourceManager.GetString("IncludeColumnInfoLabel", resourceCulture);
            }
        }
        
        public static string IncludeServerLogsText {
            get {
                return ResourceManager.GetString("IncludeServerLogsText", resourceCulture);
            }
        }
        
        public static string IncompatibleLicenseMessage {
            get {
                return ResourceManager.GetString("IncompatibleLicenseMessage", resourceCulture);
            }
        }
        
        public static string IncompleteConfiguration {
            get {
                return ResourceManager.GetString("IncompleteConfiguration", resourceCulture);
            }
        }
        
        public static string IncompleteConfigurationTooltip {
            get {
                return ResourceManager.GetString("IncompleteConfigurationTooltip", resourceCulture);
            }
        }
        
        public static string IncompleteVxSystems {
            get {
                return ResourceManager.GetString("IncompleteVxSystems", resourceCulture);
            }
        }
        
        public static string IncrementsLabel {
            get {
                return ResourceManager.GetString("IncrementsLabel", resourceCulture);
            }
        }
        
        public static string IndexFieldRangeValidation {
            get {
                return ResourceManager.GetString("IndexFieldRangeValidation", resourceCulture);
            }
        }
        
        public static string IndividuallySelectedLabel {
            get {
                return ResourceManager.GetString("IndividuallySelectedLabel", resourceCulture);
            }
        }
        
        public static string InfoLabel {
            get {
                return ResourceManager.GetString("InfoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the raw stored text and applies no formatting. Any placeholders it
        /// holds must be filled by the caller with its own arguments.
        /// </summary>
        public static string InitialCameraNameToolTipTextFormat {
            get {
                return ResourceManager.GetString("InitialCameraNameToolTipTextFormat", resourceCulture);
            }
        }
        
        public static string InitialCellLayoutUserPreferenceLabel {
            get {
                return ResourceManager.GetString("InitialCellLayoutUserPreferenceLabel", resourceCulture);
            }
        }
        
        public static string InitializationErrorMessageBrowserAccess {
            get {
                return ResourceManager.GetString("InitializationErrorMessageBrowserAccess", resourceCulture);
            }
        }
        
        public static string InitializationErrorMessageTryAgain {
            get {
                return ResourceManager.GetString("InitializationErrorMessageTryAgain", resourceCulture);
            }
        }
        
        public static string InitializationFailedMultiSelect {
            get {
                return ResourceManager.GetString("InitializationFailedMultiSelect", resourceCulture);
            }
        }
        
        public static string InitializationFailedStatusReasonMessage {
            get {
                return ResourceManager.GetString("InitializationFailedStatusReasonMessage", resourceCulture);
            }
        }
        
        public static string InitialSetupLogoutMessage {
            get {
                return ResourceManager.GetString("InitialSetupLogoutMessage", resourceCulture);
            }
        }
        
        public static string InitialSetupLogoutTitle {
            get {
                return ResourceManager.GetString("InitialSetupLogoutTitle", resourceCulture);
            }
        }
        
        public static string InSharedDisplayMode {
            get {
                return ResourceManager.GetString("InSharedDisplayMode", resourceCulture);
            }
        }
        
        public static string InstallHttpsCertificateTitle {
            get {
                return ResourceManager.GetString("InstallHttpsCertificateTitle", resourceCulture);
            }
        }
        
        public static string InstallingLabel {
            get {
                return ResourceManager.GetString("InstallingLabel", resourceCulture);
            }
        }
        
        public static string InstallNewCertificateLabel {
            get {
                return ResourceManager.GetString("InstallNewCertificateLabel", resourceCulture);
            }
        }
        
        public static string InstallNewHttpsCertificateHintText {
            get {
                return ResourceManager.GetString("InstallNewHttpsCertificateHintText", resourceCulture);
            }
        }
        
        public static string Internal {
            get {
                return ResourceManager.GetString("Internal", resourceCulture);
            }
        }
        
        /// <summary>
        /// The underscore is part of the key. This getter passes only the full literal
        /// "Internal_Admin", so it reads that one entry and never falls back to the entry read by
        /// Internal.
        /// </summary>
        public static string Internal_Admin {
            get {
                return ResourceManager.GetString("Internal_Admin", resourceCulture);
            }
        }
        
        public static string Internal_Aggregator {
            get {
                return ResourceManager.GetString("Internal_Aggregator", resourceCulture);
            }
        }
        
        public static string Internal_User {
            get {
                return ResourceManager.GetString("Internal_User", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property and key share the spelling "Intialization". Callers and the resource entry
        /// must both use exactly this spelling, because the literal is passed unchanged.
        /// </summary>
        public static string IntializationFailedHeaderLabel {
            get {
                return ResourceManager.GetString("IntializationFailedHeaderLabel", resourceCulture);
            }
        }
        
        public static string InvalidConfigurationFileMessage {
            get {
                return ResourceManager.GetString("InvalidConfigurationFileMessage", resourceCulture);
            }
        }
        
        public static string InvalidConfigurationFileTitle {
            get {
                return ResourceManager.GetString("InvalidConfigurationFileTitle", resourceCulture);
            }
        }
        
        public static string InvalidDataTitle {
            get {
                return ResourceManager.GetString("InvalidDataTitle", resourceCulture);
            }
        }
        
        public static string InvalidDateRangeMessage {
            get {
                return ResourceManager.GetString("InvalidDateRangeMessage", resourceCulture);
            }
        }
        
        public static string InvalidFileNameTooltip {
            get {
                return ResourceManager.GetString("InvalidFileNameTooltip", resourceCulture);
            }
        }
        
        public static string InvalidInputTitle {
            get {
                return ResourceManager.GetString("InvalidInputTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// InvalidIPAddress and IPaddressValidationErrorMsg further down are unrelated keys.
        /// Changing the text of one does not affect what the other returns.
        /// </summary>
        public static string InvalidIPAddress {
            get {
                return ResourceManager.GetString("InvalidIPAddress", resourceCulture);
            }
        }
        
        public static string InvalidLicenseMessage {
            get {
                return ResourceManager.GetString("InvalidLicenseMessage", resourceCulture);
            }
        }
        
        public static string InvalidNetworkPathMessage {
            get {
                return ResourceManager.GetString("InvalidNetworkPathMessage", resourceCulture);
            }
        }
        
        public static string InvalidOpenGLVersionErrorMessage {
            get {
                return ResourceManager.GetString("InvalidOpenGLVersionErrorMessage", resourceCulture);
            }
        }
        
        public static string InvalidPhoneNumberMsg {
            get {
                return ResourceManager.GetString("InvalidPhoneNumberMsg", resourceCulture);
            }
        }
        
        public static string InvalidSecurityIDTitle {
            get {
                return ResourceManager.GetString("InvalidSecurityIDTitle", resourceCulture);
            }
        }
        
        public static string InvalidShortcutEnteredText {
            get {
                return ResourceManager.GetString("InvalidShortcutEnteredText", resourceCulture);
            }
        }
        
        public static string InvalidShortcutEnteredTitle {
            get {
                return ResourceManager.GetString("InvalidShortcutEnteredTitle", resourceCulture);
            }
        }
        
        public static string InvalidSnapshotPathText {
            get {
                return ResourceManager.GetString("InvalidSnapshotPathText", resourceCulture);
            }
        }
        
        public static string InvalidStartEndTimes {
            get {
                return ResourceManager.GetString("InvalidStartEndTimes", resourceCulture);
            }
        }
        
        public static string InvalidWorkstationConfigurationModel {
            get {
                return ResourceManager.GetString("InvalidWorkstationConfigurationModel", resourceCulture);
            }
        }
        
        public static string Invest_Clips {
            get {
                return ResourceManager.GetString("Invest_Clips", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Edge {
            get {
                return ResourceManager.GetString("Invest_Clips_Edge", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each level of this underscore-joined name is its own key. Reading
        /// Invest_Clips_Exports_Delete does not read Invest_Clips_Exports or Invest_Clips along the
        /// way.
        /// </summary>
        public static string Invest_Clips_Exports_Delete {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Delete", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports_Download {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Download", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports_Manage {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Manage", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports_Priexports {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Priexports", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports_Priexports_Download {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Priexports_Download", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports_Priexports_Manage {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Priexports_Manage", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports_Priexports_Stream {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Priexports_Stream", resourceCulture);
            }
        }
        
        /// <summary>
        /// Even short trailing segments like "_To" form a complete key here. The whole literal must
        /// match the resource entry for the lookup to find it.
        /// </summary>
        public static string Invest_Clips_Exports_Priexports_To {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Priexports_To", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports_Protect {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Protect", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Exports_Stream {
            get {
                return ResourceManager.GetString("Invest_Clips_Exports_Stream", resourceCulture);
            }
        }
        
        public static string Invest_Clips_Locks {
            get {
                return ResourceManager.GetString("Invest_Clips_Locks", resourceCulture);
            }
        }
        
        public static string Invest_Video_Marks {
            get {
                return ResourceManager.GetString("Invest_Video_Marks", resourceCulture);
            }
        }
        
        public static string Invest_Video_Marks_Lock {
            get {
                return ResourceManager.GetString("Invest_Video_Marks_Lock", resourceCulture);
            }
        }
        
        public static string InvestigateButtonTooltip {
            get {
                return ResourceManager.GetString("InvestigateButtonTooltip", resourceCulture);
            }
        }
        
        public static string Investigation {
            get {
                return ResourceManager.GetString("Investigation", resourceCulture);
            }
        }
        
        public static string InvestigationError {
            get {
                return ResourceManager.GetString("InvestigationError", resourceCulture);
            }
        }
        
        public static string InvestigationStatusSaved {
            get {
                return ResourceManager.GetString("InvestigationStatusSaved", resourceCulture);
            }
        }
        
        public static string InvestigationStatusSaving {
            get {
                return ResourceManager.GetString("InvestigationStatusSaving", resourceCulture);
            }
        }
        
        public static string IPAddressLabel {
            get {
                return ResourceManager.GetString("IPAddressLabel", resourceCulture);
            }
        }
        
        public static string IPaddressValidationErrorMsg {
            get {
                return ResourceManager.GetString("IPaddressValidationErrorMsg", resourceCulture);
            }
        }
        
        public static string IPrangeLabel {
            get {
                return ResourceManager.GetString("IPrangeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The range-maximum validation text is an entry distinct from the IP-address validation
        /// text above it. Each is read only when its own property is accessed.
        /// </summary>
        public static string IPrangeMaxValidationErrorMsg {
            get {
                return ResourceManager.GetString("IPrangeMaxValidationErrorMsg", resourceCulture);
            }
        }
        
        public static string IpText {
            get {
                return ResourceManager.GetString("IpText", resourceCulture);
            }
        }
        
        public static string IPTZFailed {
            get {
                return ResourceManager.GetString("IPTZFailed", resourceCulture);
            }
        }
        
        public static string IPUpdateFail {
            get {
                return ResourceManager.GetString("IPUpdateFail", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Auto, Off and On texts are three independent entries. Mapping an illuminator state
        /// to one of them is up to the caller; none of these getters takes a state.
        /// </summary>
        public static string IRIlluminatorAutoText {
            get {
                return ResourceManager.GetString("IRIlluminatorAutoText", resourceCulture);
            }
        }
        
        public static string IRIlluminatorOffText {
            get {
                return ResourceManager.GetString("IRIlluminatorOffText", resourceCulture);
            }
        }
        
        public static string IRIlluminatorOnText {
            get {
                return ResourceManager.GetString("IRIlluminatorOnText", resourceCulture);
            }
        }
        
        public static string IsAddedLabel {
            get {
                return ResourceManager.GetString("IsAddedLabel", resourceCulture);
            }
        }
        
        public static string IsMissionControlDockableCheckBox {
            get {
                return ResourceManager.GetString("IsMissionControlDockableCheckBox", resourceCulture);
            }
        }
        
        public static string IsMissionControlDockableLabel {
            get {
                return ResourceManager.GetString("IsMissionControlDockableLabel", resourceCulture);
            }
        }
        
        public static string IssuedByLabel {
            get {
                return ResourceManager.GetString("IssuedByLabel", resourceCulture);
            }
        }
        
        public static string IssuedToLabel {
            get {
                return ResourceManager.GetString("IssuedToLabel", resourceCulture);
            }
        }
        
        public static string JPEGStreamLimitReachedError {
            get {
                return ResourceManager.GetString("JPEGStreamLimitReachedError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "30" appears only in the key and property name. The getter uses no number, and the
        /// tooltip text comes entirely from the resource entry.
        /// </summary>
        public static string JumpBack30SecsButtonTooltip {
            get {
                return ResourceManager.GetString("JumpBack30SecsButtonTooltip", resourceCulture);
            }
        }
        
        public static string JumpNowButtonTooltip {
            get {
                return ResourceManager.GetString("JumpNowButtonTooltip", resourceCulture);
            }
        }
        
        public static string JumpToDateTimeButtonTooltip {
            get {
                return ResourceManager.GetString("JumpToDateTimeButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The hide and show calendar texts are separate keys. A caller toggling the popup reads
        /// one or the other; no single getter switches between them.
        /// </summary>
        public static string JumpToPopupHideCalendar {
            get {
                return ResourceManager.GetString("JumpToPopupHideCalendar", resourceCulture);
            }
        }
        
        public static string JumpToPopupShowCalendar {
            get {
                return ResourceManager.GetString("JumpToPopupShowCalendar", resourceCulture);
            }
        }
        
        public static string JumpToTimeNoRecordingsMessage {
            get {
                return ResourceManager.GetString("JumpToTimeNoRecordingsMessage", resourceCulture);
            }
        }
        
        public static string JumpToTimeNoRecordingsTitle {
            get {
                return ResourceManager.GetString("JumpToTimeNoRecordingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This returns a unit label string. The getter converts no rates and knows no values, so
        /// callers append it to numbers they format themselves.
        /// </summary>
        public static string Kbps {
            get {
                return ResourceManager.GetString("Kbps", resourceCulture);
            }
        }
        
        public static string KeepClipsLockedLabel {
            get {
                return ResourceManager.GetString("KeepClipsLockedLabel", resourceCulture);
            }
        }
        
        public static string KeepOpenWindowsButtonTitle {
            get {
                return ResourceManager.GetString("KeepOpenWindowsButtonTitle", resourceCulture);
            }
        }
        
        public static string LastModifiedLabel {
            get {
                return ResourceManager.GetString("LastModifiedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The format entry and the plain LastModifiedLabel are separate keys. The getter returns
        /// the format text unfilled, and the caller supplies any values it expects.
        /// </summary>
        public static string LastModifiedLabelFormat {
            get {
                return ResourceManager.GetString("LastModifiedLabelFormat", resourceCulture);
            }
        }
        
        public static string LatencyMeasurementToolButton {
            get {
                return ResourceManager.GetString("LatencyMeasurementToolButton", resourceCulture);
            }
        }
        
        public static string LayerNameLabel {
            get {
                return ResourceManager.GetString("LayerNameLabel", resourceCulture);
            }
        }
        
        public static string LayersLabel {
            get {
                return ResourceManager.GetString("LayersLabel", resourceCulture);
            }
        }
        
        public static string LdapAdditionalAuthenticationDetailsLabel {
            get {
                return ResourceManager.GetString("LdapAdditionalAuthenticationDetailsLabel", resourceCulture);
            }
        }
        
        public static string LdapAuthDirectoryTooltip {
            get {
                return ResourceManager.GetString("LdapAuthDirectoryTooltip", resourceCulture);
            }
        }
        
        public static string LdapBaseDnToolTip {
            get {
                return ResourceManager.GetString("LdapBaseDnToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key spells "Tooltip" while LdapBaseDnToolTip above uses "ToolTip". The two are
        /// distinct literals, each matched as written.
        /// </summary>
        public static string LdapBaseDnTooltip2 {
            get {
                return ResourceManager.GetString("LdapBaseDnTooltip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digit is part of the key and sets no order in code. Each numbered tooltip
        /// is looked up on its own, whenever its property is read.
        /// </summary>
        public static string LdapBaseDnTooltip4 {
            get {
                return ResourceManager.GetString("LdapBaseDnTooltip4", resourceCulture);
            }
        }
        
        public static string LdapBindingAuthLabel {
            get {
                return ResourceManager.GetString("LdapBindingAuthLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The default port is returned as a string. Code that needs it as a number must parse it,
        /// and the getter supplies no fallback if the text is not numeric.
        /// </summary>
        public static string LdapDefaultPort {
            get {
                return ResourceManager.GetString("LdapDefaultPort", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts with upper-case "LDAP" while most neighbours use "Ldap". Each literal is
        /// passed as written, so both casings must match their own resource entries.
        /// </summary>
        public static string LDAPManageUsersAndRoles {
            get {
                return ResourceManager.GetString("LDAPManageUsersAndRoles", resourceCulture);
            }
        }
        
        public static string LDAPManageUsersAndRolesToolTip {
            get {
                return ResourceManager.GetString("LDAPManageUsersAndRolesToolTip", resourceCulture);
            }
        }
        
        public static string LdapNoUserDataErrorMessage {
            get {
                return ResourceManager.GetString("LdapNoUserDataErrorMessage", resourceCulture);
            }
        }
        
        public static string LdapNoUserRolesErrorMessage {
            get {
                return ResourceManager.GetString("LdapNoUserRolesErrorMessage", resourceCulture);
            }
        }
        
        public static string LdapRadioButtonLabel {
            get {
                return ResourceManager.GetString("LdapRadioButtonLabel", resourceCulture);
            }
        }
        
        public static string LdapRetrieveUserAndRolesLabel {
            get {
                return ResourceManager.GetString("LdapRetrieveUserAndRolesLabel", resourceCulture);
            }
        }
        
        public static string LdapRootOrSystemDnChangeWarning {
            get {
                return ResourceManager.GetString("LdapRootOrSystemDnChangeWarning", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter above, this one reads only its fixed key and the current
        /// resourceCulture, and returns the text without changing it.
        /// </summary>
        public static string LdapRootVideoXpertDnLabel {
            get {
                return ResourceManager.GetString("LdapRootVideoXpertDnLabel", resourceCulture);
            }
        }
    }
}
