namespace Dranetia.Phoenix.Common.Resources {
    using System;
    
    
    public partial class PhoenixStrings {

        /// <summary>
        ///   Looks up a localized string similar to Firmware.
        /// </summary>
        public static string DeviceSettingsSoftwareSettingsFirmwareGroupName {
            get {
                return ResourceManager.GetString("DeviceSettingsSoftwareSettingsFirmwareGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Firmware.
        /// </summary>
        public static string DeviceSettingsSoftwareSettingsUpdateFirmwareLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsSoftwareSettingsUpdateFirmwareLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string DeviceSettingsSoftwareSettingsVersionLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsSoftwareSettingsVersionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Framerate (fps).
        /// </summary>
        public static string DeviceSettingsSteamSettingsFramerateLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsSteamSettingsFramerateLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Encoding.
        /// </summary>
        public static string DeviceSettingsStreamSettingsEncodingLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsEncodingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GOP (frames).
        /// </summary>
        public static string DeviceSettingsStreamSettingsGopLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsGopLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Bitrate (kbps).
        /// </summary>
        public static string DeviceSettingsStreamSettingsMaxBitrateLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsMaxBitrateLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multicast Address.
        /// </summary>
        public static string DeviceSettingsStreamSettingsMulticastAddressLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsMulticastAddressLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multicast Port.
        /// </summary>
        public static string DeviceSettingsStreamSettingsMulticastPortLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsMulticastPortLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Stream.
        /// </summary>
        public static string DeviceSettingsStreamSettingsPrimaryStreamGroupName {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsPrimaryStreamGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile.
        /// </summary>
        public static string DeviceSettingsStreamSettingsProfileLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsProfileLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate Control.
        /// </summary>
        public static string DeviceSettingsStreamSettingsRateControlLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsRateControlLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution.
        /// </summary>
        public static string DeviceSettingsStreamSettingsResolutionLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsResolutionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Secondary Stream.
        /// </summary>
        public static string DeviceSettingsStreamSettingsSecondaryStreamGroupName {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsSecondaryStreamGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tertiary Stream.
        /// </summary>
        public static string DeviceSettingsStreamSettingsTertiaryStreamGroupName {
            get {
                return ResourceManager.GetString("DeviceSettingsStreamSettingsTertiaryStreamGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string DeviceSettingsSystemGroupName {
            get {
                return ResourceManager.GetString("DeviceSettingsSystemGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Time.
        /// </summary>
        public static string DeviceSettingsTimeSettingsCurrentTimeLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsTimeSettingsCurrentTimeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string DeviceSettingsTimeSettingsGroupName {
            get {
                return ResourceManager.GetString("DeviceSettingsTimeSettingsGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server IP/DNS.
        /// </summary>
        public static string DeviceSettingsTimeSettingsServerIpDnsLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsTimeSettingsServerIpDnsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual.
        /// </summary>
        public static string DeviceSettingsTimeSettingsServerTypeManual {
            get {
                return ResourceManager.GetString("DeviceSettingsTimeSettingsServerTypeManual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NTP.
        /// </summary>
        public static string DeviceSettingsTimeSettingsServerTypeNtp {
            get {
                return ResourceManager.GetString("DeviceSettingsTimeSettingsServerTypeNtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Server.
        /// </summary>
        public static string DeviceSettingsTimeSettingsTimeServerLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsTimeSettingsTimeServerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Zone.
        /// </summary>
        public static string DeviceSettingsTimeSettingsTimeZoneLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsTimeSettingsTimeZoneLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Region.
        /// </summary>
        public static string DeviceSettingsTimeSettingsTimeZoneRegion {
            get {
                return ResourceManager.GetString("DeviceSettingsTimeSettingsTimeZoneRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string DeviceSettingsUserGroupName {
            get {
                return ResourceManager.GetString("DeviceSettingsUserGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string DeviceSettingsUserPasswordLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsUserPasswordLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        public static string DeviceSettingsUserUserNameLabel {
            get {
                return ResourceManager.GetString("DeviceSettingsUserUserNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Config.
        /// </summary>
        public static string DeviceSettingsVideoConfigGroupName {
            get {
                return ResourceManager.GetString("DeviceSettingsVideoConfigGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Settings.
        /// </summary>
        public static string DeviceSettingsWindowTitle {
            get {
                return ResourceManager.GetString("DeviceSettingsWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The device(s) could not be deleted. This may because the device is the last remaining device attached to the server.
        /// </summary>
        public static string DevicesFailedDeleteErrorMessage {
            get {
                return ResourceManager.GetString("DevicesFailedDeleteErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Deletion Error.
        /// </summary>
        public static string DevicesFailedDeleteErrorTitle {
            get {
                return ResourceManager.GetString("DevicesFailedDeleteErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by tag.
        /// </summary>
        public static string DevicesFilterByTagHeader {
            get {
                return ResourceManager.GetString("DevicesFilterByTagHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cameras:.
        /// </summary>
        public static string DevicesQuickSelectCamerasLabel {
            get {
                return ResourceManager.GetString("DevicesQuickSelectCamerasLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other:.
        /// </summary>
        public static string DevicesQuickSelectOtherLabel {
            get {
                return ResourceManager.GetString("DevicesQuickSelectOtherLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recorders:.
        /// </summary>
        public static string DevicesQuickSelectRecordersLabel {
            get {
                return ResourceManager.GetString("DevicesQuickSelectRecordersLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servers:.
        /// </summary>
        public static string DevicesQuickSelectServersLabel {
            get {
                return ResourceManager.GetString("DevicesQuickSelectServersLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices.
        /// </summary>
        public static string DevicesTabTitle {
            get {
                return ResourceManager.GetString("DevicesTabTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initializing....
        /// </summary>
        public static string DeviceStatusInitializingLabel {
            get {
                return ResourceManager.GetString("DeviceStatusInitializingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection has failed.
        /// </summary>
        public static string DeviceStatusIntializationReasonConnectionFailed {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple devices selected. Device status is not available..
        /// </summary>
        public static string DeviceStatusIntializationReasonMultiSelect {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonMultiSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device is not responding.
        /// </summary>
        public static string DeviceStatusIntializationReasonNoResponse {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonNoResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device is not supported.
        /// </summary>
        public static string DeviceStatusIntializationReasonNotSupported {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some of the selected devices are not supported.  Please deselect any highlighted in red..
        /// </summary>
        public static string DeviceStatusIntializationReasonNotSupportedMultiSelect {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonNotSupportedMultiSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server is offline.
        /// </summary>
        public static string DeviceStatusIntializationReasonServerOffline {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonServerOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection has returned error.
        /// </summary>
        public static string DeviceStatusIntializationReasonSoapFault {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonSoapFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection has timed out.
        /// </summary>
        public static string DeviceStatusIntializationReasonTimedOut {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonTimedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more device initialization has failed. Please check the help documentation for more details.
        /// </summary>
        public static string DeviceStatusIntializationReasonUnknownMultiSelect {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonUnknownMultiSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiazation has failed. Please check the help documentation for more details.
        /// </summary>
        public static string DeviceStatusIntializationReasonUnkown {
            get {
                return ResourceManager.GetString("DeviceStatusIntializationReasonUnkown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unauthenticated.
        /// </summary>
        public static string DeviceStatusUnauthenticatedLabel {
            get {
                return ResourceManager.GetString("DeviceStatusUnauthenticatedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Submit.
        /// </summary>
        public static string DeviceSubmitCaption {
            get {
                return ResourceManager.GetString("DeviceSubmitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices.
        /// </summary>
        public static string DevicesViewItem {
            get {
                return ResourceManager.GetString("DevicesViewItem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Device Type:.
        /// </summary>
        public static string DeviceTypeLabel {
            get {
                return ResourceManager.GetString("DeviceTypeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported device(s) have been selected and device status has been disabled.  Please deselect any highlighted in red for full functionality..
        /// </summary>
        public static string DeviceWarningMessage {
            get {
                return ResourceManager.GetString("DeviceWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Diagnostics.
        /// </summary>
        public static string DiagnosticsContextMenuHeader {
            get {
                return ResourceManager.GetString("DiagnosticsContextMenuHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keep currently selected authenticated cameras.  Unauthenticated cameras will be removed from selection..
        /// </summary>
        public static string DialogsDeviceSelectionKEEP_AUTHENTICATED_CAMERAS_SELECTEDText {
            get {
                return ResourceManager.GetString("DialogsDeviceSelectionKEEP_AUTHENTICATED_CAMERAS_SELECTEDText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keep all currently selected cameras.  Please deselect any highlighted in red for full functionality..
        /// </summary>
        public static string DialogsDeviceSelectionKEEP_CURRENT_SELECTIONText {
            get {
                return ResourceManager.GetString("DialogsDeviceSelectionKEEP_CURRENT_SELECTIONText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keep currently selected unauthenticated cameras.  Authenticated cameras will be removed from selection..
        /// </summary>
        public static string DialogsDeviceSelectionKEEP_UNAUTHENTICATED_CAMERAS_SELECTEDText {
            get {
                return ResourceManager.GetString("DialogsDeviceSelectionKEEP_UNAUTHENTICATED_CAMERAS_SELECTEDText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COUNTING LINES.
        /// </summary>
        public static string DialogsSourceTypeCOUNTING_LINESText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeCOUNTING_LINESText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DATA STORAGE.
        /// </summary>
        public static string DialogsSourceTypeDATA_STORAGEText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeDATA_STORAGEText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DATASOURCE.
        /// </summary>
        public static string DialogsSourceTypeDATASOURCEText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeDATASOURCEText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DEVICE.
        /// </summary>
        public static string DialogsSourceTypeDEVICEText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeDEVICEText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DRAWING.
        /// </summary>
        public static string DialogsSourceTypeDRAWINGText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeDRAWINGText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MONITOR.
        /// </summary>
        public static string DialogsSourceTypeMONITORText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeMONITORText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RELAY OUTPUT.
        /// </summary>
        public static string DialogsSourceTypeRELAY_OUTPUTText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeRELAY_OUTPUTText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ROLE.
        /// </summary>
        public static string DialogsSourceTypeROLEText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeROLEText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SITUATION.
        /// </summary>
        public static string DialogsSourceTypeSITUATIONText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeSITUATIONText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TIME TABLE.
        /// </summary>
        public static string DialogsSourceTypeTIME_TABLEText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeTIME_TABLEText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USER ACTION.
        /// </summary>
        public static string DialogsSourceTypeUSER_ACTIONText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeUSER_ACTIONText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USER.
        /// </summary>
        public static string DialogsSourceTypeUSERText {
            get {
                return ResourceManager.GetString("DialogsSourceTypeUSERText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital PTZ Command Failed.
        /// </summary>
        public static string DigitalPtzCommandFailed {
            get {
                return ResourceManager.GetString("DigitalPtzCommandFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable.
        /// </summary>
        public static string DisableButton {
            get {
                return ResourceManager.GetString("DisableButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source is currently disabled.
        /// </summary>
        public static string DisabledDataSourceStatusTooltip {
            get {
                return ResourceManager.GetString("DisabledDataSourceStatusTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled data sources are not available while in Playback.
        /// </summary>
        public static string DisabledInPlaybackTooltip {
            get {
                return ResourceManager.GetString("DisabledInPlaybackTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No, this data source is disabled..
        /// </summary>
        public static string DisabledSourceError {
            get {
                return ResourceManager.GetString("DisabledSourceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Disable/Enable Selected Data Source(s).
        /// </summary>
        public static string DisableEnableDataSourcesMenuItem {
            get {
                return ResourceManager.GetString("DisableEnableDataSourcesMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Discard.
        /// </summary>
        public static string DiscardButton {
            get {
                return ResourceManager.GetString("DiscardButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Discard All Remote System Events.
        /// </summary>
        public static string DiscardRemoteSystemEventsLabel {
            get {
                return ResourceManager.GetString("DiscardRemoteSystemEventsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Discard System Events For This System.
        /// </summary>
        public static string DiscardThisSystemEventsLabel {
            get {
                return ResourceManager.GetString("DiscardThisSystemEventsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Disconnect.
        /// </summary>
        public static string DisconnectButtonLabel {
            get {
                return ResourceManager.GetString("DisconnectButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect from selected system(s)?.
        /// </summary>
        public static string DisconnectFromSystemsText {
            get {
                return ResourceManager.GetString("DisconnectFromSystemsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect Live Stream Configuration.
        /// </summary>
        public static string DisconnectStreamTooltip {
            get {
                return ResourceManager.GetString("DisconnectStreamTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect.
        /// </summary>
        public static string DisconnectText {
            get {
                return ResourceManager.GetString("DisconnectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter an IP Address or hostname:.
        /// </summary>
        public static string DiscoverByIpOrHostLabel {
            get {
                return ResourceManager.GetString("DiscoverByIpOrHostLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter IP Address Range:.
        /// </summary>
        public static string DiscoverByIPRangeLabel {
            get {
                return ResourceManager.GetString("DiscoverByIPRangeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced options.
        /// </summary>
        public static string DiscoverDevicesAdvancedOptionsButtonTooltip {
            get {
                return ResourceManager.GetString("DiscoverDevicesAdvancedOptionsButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover devices is in progress..
        /// </summary>
        public static string DiscoverDevicesButtonInProgressDisabledTooltip {
            get {
                return ResourceManager.GetString("DiscoverDevicesButtonInProgressDisabledTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No supported discovery methods selected.
        /// </summary>
        public static string DiscoverDevicesButtonNotSupportedDisabledTooltip {
            get {
                return ResourceManager.GetString("DiscoverDevicesButtonNotSupportedDisabledTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover devices using the selected method.
        /// </summary>
        public static string DiscoverDevicesButtonTooltip {
            get {
                return ResourceManager.GetString("DiscoverDevicesButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices Discovered:.
        /// </summary>
        public static string DiscoverDevicesFoundLabel {
            get {
                return ResourceManager.GetString("DiscoverDevicesFoundLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices Initialized:.
        /// </summary>
        public static string DiscoverDevicesInitializedLabel {
            get {
                return ResourceManager.GetString("DiscoverDevicesInitializedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errors Found:.
        /// </summary>
        public static string DiscoverDevicesWithErrorsLabel {
            get {
                return ResourceManager.GetString("DiscoverDevicesWithErrorsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover Device(s).
        /// </summary>
        public static string DiscoverDeviceTitle {
            get {
                return ResourceManager.GetString("DiscoverDeviceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discovered Device:.
        /// </summary>
        public static string DiscoveredDeviceDialogTitle {
            get {
                return ResourceManager.GetString("DiscoveredDeviceDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can be a single IP address, a hostname, or an IP Address range (192.168.0.1 - 192.168.0.254)..
        /// </summary>
        public static string DiscoverIPAddressHostnameToolTip {
            get {
                return ResourceManager.GetString("DiscoverIPAddressHostnameToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover.
        /// </summary>
        public static string DiscoverLabel {
            get {
                return ResourceManager.GetString("DiscoverLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password:.
        /// </summary>
        public static string DiscoverPasswordLabel {
            get {
                return ResourceManager.GetString("DiscoverPasswordLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use to authenticate when discovering a device..
        /// </summary>
        public static string DiscoverPasswordToolTip {
            get {
                return ResourceManager.GetString("DiscoverPasswordToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Wait. Discovering Device(s).....
        /// </summary>
        public static string DiscoverProgressBarMessage {
            get {
                return ResourceManager.GetString("DiscoverProgressBarMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username:.
        /// </summary>
        public static string DiscoverUsernameLabel {
            get {
                return ResourceManager.GetString("DiscoverUsernameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use to authenticate when discovering a device..
        /// </summary>
        public static string DiscoverUsernameToolTip {
            get {
                return ResourceManager.GetString("DiscoverUsernameToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Discovery Started
        ///
        ///{0}.
        /// </summary>
        public static string DiscoveryBannerBatchStartTimeTooltipFormat {
            get {
                return ResourceManager.GetString("DiscoveryBannerBatchStartTimeTooltipFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of devices found during this is discovery..
        /// </summary>
        public static string DiscoveryBannerDevicesDiscoveredTooltip {
            get {
                return ResourceManager.GetString("DiscoveryBannerDevicesDiscoveredTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of devices successfully connected to and initialized..
        /// </summary>
        public static string DiscoveryBannerDevicesInitializedTooltip {
            get {
                return ResourceManager.GetString("DiscoveryBannerDevicesInitializedTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of devices that failed to connect to and initialize..
        /// </summary>
        public static string DiscoveryBannerFailedToInitializeTooltip {
            get {
                return ResourceManager.GetString("DiscoveryBannerFailedToInitializeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discovery method:.
        /// </summary>
        public static string DiscoveryMethodLabel {
            get {
                return ResourceManager.GetString("DiscoveryMethodLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This service is not available with your current system license..
        /// </summary>
        public static string DiscoveryServiceUnavailableText {
            get {
                return ResourceManager.GetString("DiscoveryServiceUnavailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Unavailable.
        /// </summary>
        public static string DiscoveryServiceUnavailableTitle {
            get {
                return ResourceManager.GetString("DiscoveryServiceUnavailableTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SSDP.
        /// </summary>
        public static string DiscoverySSDPCheckboxLabel {
            get {
                return ResourceManager.GetString("DiscoverySSDPCheckboxLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WS Discovery.
        /// </summary>
        public static string DiscoveryWSCheckboxLabel {
            get {
                return ResourceManager.GetString("DiscoveryWSCheckboxLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alerts.
        /// </summary>
        public static string DismissableAlertsBannerWindowTitle {
            get {
                return ResourceManager.GetString("DismissableAlertsBannerWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you wish to clear all alerts?.
        /// </summary>
        public static string DismissAllAlertsDialogText {
            get {
                return ResourceManager.GetString("DismissAllAlertsDialogText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear all alerts.
        /// </summary>
        public static string DismissAllAlertsDialogTitle {
            get {
                return ResourceManager.GetString("DismissAllAlertsDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dismiss.
        /// </summary>
        public static string DismissButton {
            get {
                return ResourceManager.GetString("DismissButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dismiss.
        /// </summary>
        public static string DismissNotificationButtonContent {
            get {
                return ResourceManager.GetString("DismissNotificationButtonContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dismiss Selected Alerts.
        /// </summary>
        public static string DismissSelectedButton {
            get {
                return ResourceManager.GetString("DismissSelectedButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display camera information as:.
        /// </summary>
        public static string DisplayCameraInfoAsLabel {
            get {
                return ResourceManager.GetString("DisplayCameraInfoAsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Name and Number.
        /// </summary>
        public static string DisplayCameraNameNumberOption {
            get {
                return ResourceManager.GetString("DisplayCameraNameNumberOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Name.
        /// </summary>
        public static string DisplayCameraNameOption {
            get {
                return ResourceManager.GetString("DisplayCameraNameOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Number and Name.
        /// </summary>
        public static string DisplayCameraNumberNameOption {
            get {
                return ResourceManager.GetString("DisplayCameraNumberNameOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Number.
        /// </summary>
        public static string DisplayCameraNumberOption {
            get {
                return ResourceManager.GetString("DisplayCameraNumberOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Name:.
        /// </summary>
        public static string DisplayNameLabel {
            get {
                return ResourceManager.GetString("DisplayNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Behavior Name:.
        /// </summary>
        public static string DNNAnalyticsBehaviorNameLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsBehaviorNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration save failed for all selected cameras..
        /// </summary>
        public static string DNNAnalyticsConfigFailedFooter {
            get {
                return ResourceManager.GetString("DNNAnalyticsConfigFailedFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configuration settings could not be saved..
        /// </summary>
        public static string DNNAnalyticsConfigSaveFailedMessage {
            get {
                return ResourceManager.GetString("DNNAnalyticsConfigSaveFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Configuration Failed.
        /// </summary>
        public static string DNNAnalyticsConfigSaveFailedTitle {
            get {
                return ResourceManager.GetString("DNNAnalyticsConfigSaveFailedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capture / Export zone counts:.
        /// </summary>
        public static string DNNAnalyticsCounterCountsLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsCounterCountsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every:.
        /// </summary>
        public static string DNNAnalyticsCounterEveryLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsCounterEveryLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top of the hour:.
        /// </summary>
        public static string DNNAnalyticsCounterTopOfHourLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsCounterTopOfHourLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Behavior counting method..
        /// </summary>
        public static string DNNAnalyticsCounterTypeInfoTooltip {
            get {
                return ResourceManager.GetString("DNNAnalyticsCounterTypeInfoTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter Type:.
        /// </summary>
        public static string DNNAnalyticsCounterTypeLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsCounterTypeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create zone configuration permission failed.
        /// </summary>
        public static string DNNAnalyticsCreatePermissionFailed {
            get {
                return ResourceManager.GetString("DNNAnalyticsCreatePermissionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete 1 behavior?.
        /// </summary>
        public static string DNNAnalyticsDeleteBehaviorMessage {
            get {
                return ResourceManager.GetString("DNNAnalyticsDeleteBehaviorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete {0} behaviors?.
        /// </summary>
        public static string DNNAnalyticsDeleteBehaviorsMessage {
            get {
                return ResourceManager.GetString("DNNAnalyticsDeleteBehaviorsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Behaviors?.
        /// </summary>
        public static string DNNAnalyticsDeleteBehaviorsTitle {
            get {
                return ResourceManager.GetString("DNNAnalyticsDeleteBehaviorsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string DNNAnalyticsDeleteButton {
            get {
                return ResourceManager.GetString("DNNAnalyticsDeleteButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Zone.
        /// </summary>
        public static string DNNAnalyticsDeleteZoneMenuItem {
            get {
                return ResourceManager.GetString("DNNAnalyticsDeleteZoneMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting the behavior from the camera &apos;{0}&apos; failed..
        /// </summary>
        public static string DNNAnalyticsDeletingConfigFailedWithName {
            get {
                return ResourceManager.GetString("DNNAnalyticsDeletingConfigFailedWithName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No rules for detection are defined for this camera..
        /// </summary>
        public static string DNNAnalyticsDeviceDetailsPaneNoRulesDefinedLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsDeviceDetailsPaneNoRulesDefinedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IN - Entering.
        /// </summary>
        public static string DNNAnalyticsDirectionInDefaultLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsDirectionInDefaultLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direction Labels:.
        /// </summary>
        public static string DNNAnalyticsDirectionLabelsLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsDirectionLabelsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OUT - Exiting.
        /// </summary>
        public static string DNNAnalyticsDirectionOutDefaultLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsDirectionOutDefaultLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable behavior.
        /// </summary>
        public static string DNNAnalyticsEnableBehaviorCheckbox {
            get {
                return ResourceManager.GetString("DNNAnalyticsEnableBehaviorCheckbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analytic Configuration Loading Error.
        /// </summary>
        public static string DNNAnalyticsErrorLoadingMessage {
            get {
                return ResourceManager.GetString("DNNAnalyticsErrorLoadingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration in Progress.
        /// </summary>
        public static string DNNAnalyticsErrorLoadingTitle {
            get {
                return ResourceManager.GetString("DNNAnalyticsErrorLoadingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Triggering is not supported when using the &quot;Entering or Exiting&quot; method..
        /// </summary>
        public static string DNNAnalyticsEventTriggeringBiDirInfoTooltip {
            get {
                return ResourceManager.GetString("DNNAnalyticsEventTriggeringBiDirInfoTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Triggering:.
        /// </summary>
        public static string DNNAnalyticsEventTriggeringCheckbox {
            get {
                return ResourceManager.GetString("DNNAnalyticsEventTriggeringCheckbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check to enable the generation of events for detected objects..
        /// </summary>
        public static string DNNAnalyticsEventTriggeringInfoTooltip {
            get {
                return ResourceManager.GetString("DNNAnalyticsEventTriggeringInfoTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count Threshold:.
        /// </summary>
        public static string DNNAnalyticsMinCountBiDirectionLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsMinCountBiDirectionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seconds Threshold:.
        /// </summary>
        public static string DNNAnalyticsMinDurationBiDirectionLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsMinDurationBiDirectionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Count:.
        /// </summary>
        public static string DNNAnalyticsMinimumCountLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsMinimumCountLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Duration (seconds):.
        /// </summary>
        public static string DNNAnalyticsMinimumDurationLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsMinimumDurationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Multiple Selected).
        /// </summary>
        public static string DNNAnalyticsMultSelectLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsMultSelectLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creates a new analytics behavior with a default name..
        /// </summary>
        public static string DNNAnalyticsNewBehaviorTooltip {
            get {
                return ResourceManager.GetString("DNNAnalyticsNewBehaviorTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string DNNAnalyticsNewButton {
            get {
                return ResourceManager.GetString("DNNAnalyticsNewButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create configuration permission failed for the camera. It may be locked by another user..
        /// </summary>
        public static string DNNAnalyticsNonPtzCameraCreateConfigPermissionFailed {
            get {
                return ResourceManager.GetString("DNNAnalyticsNonPtzCameraCreateConfigPermissionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting the behavior from the configuration failed.
        ///        Please verify that the selected zone exists, and that you have exclusive write access..
        /// </summary>
        public static string DNNAnalyticsNonPtzCameraDeletingConfigFailed {
            get {
                return ResourceManager.GetString("DNNAnalyticsNonPtzCameraDeletingConfigFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving the behavior to the configuration failed. Please verify that you have exclusive write access..
        /// </summary>
        public static string DNNAnalyticsNonPtzCameraPatchingConfigFailed {
            get {
                return ResourceManager.GetString("DNNAnalyticsNonPtzCameraPatchingConfigFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No behavior selected or trial license has expired, please select a behavior.
        /// </summary>
        public static string DNNAnalyticsNoZoneSelectedAndTrialLicenseNotActivatedLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsNoZoneSelectedAndTrialLicenseNotActivatedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No behavior selected, please select a behavior.
        /// </summary>
        public static string DNNAnalyticsNoZoneSelectedLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsNoZoneSelectedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving the behavior configuration failed. It may be locked by another user..
        /// </summary>
        public static string DNNAnalyticsSavingConfigFailed {
            get {
                return ResourceManager.GetString("DNNAnalyticsSavingConfigFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving the behavior configuration failed. It may be locked by another user. Name: {0}.
        /// </summary>
        public static string DNNAnalyticsSavingConfigFailedWithName {
            get {
                return ResourceManager.GetString("DNNAnalyticsSavingConfigFailedWithName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Behavior Settings.
        /// </summary>
        public static string DNNAnalyticsSelectedBehaviorSettingsTitle {
            get {
                return ResourceManager.GetString("DNNAnalyticsSelectedBehaviorSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Zone Settings.
        /// </summary>
        public static string DNNAnalyticsSelectedZoneSettingsTitle {
            get {
                return ResourceManager.GetString("DNNAnalyticsSelectedZoneSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Zone Configuration Settings.
        /// </summary>
        public static string DNNAnalyticsSettingsGroupLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsSettingsGroupLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration.
        /// </summary>
        public static string DNNAnalyticsSettingsTitle {
            get {
                return ResourceManager.GetString("DNNAnalyticsSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Begin by adding a behavior..
        /// </summary>
        public static string DNNAnalyticsStartAddingZonesLabel {
            get {
                return ResourceManager.GetString("DNNAnalyticsStartAddingZonesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Behaviors:.
        /// </summary>
        public static string DNNAnalyticsZoneListHeader {
            get {
                return ResourceManager.GetString("DNNAnalyticsZoneListHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dock to main application window.
        /// </summary>
        public static string DockButtonTooltip {
            get {
                return ResourceManager.GetString("DockButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center on Alarm.
        /// </summary>
        public static string DoesMappingPluginCenterOnAlarm {
            get {
                return ResourceManager.GetString("DoesMappingPluginCenterOnAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The domain name is restricted by the VMS server. When set, only users from the specified domain will be able to log into the workstation..
        /// </summary>
        public static string DomainNameInfoTooltip {
            get {
                return ResourceManager.GetString("DomainNameInfoTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done.
        /// </summary>
        public static string DoneButton {
            get {
                return ResourceManager.GetString("DoneButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done.
        /// </summary>
        public static string DoneLabel {
            get {
                return ResourceManager.GetString("DoneLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Do Not Change).
        /// </summary>
        public static string DoNotChangePassword {
            get {
                return ResourceManager.GetString("DoNotChangePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do nothing.
        /// </summary>
        public static string DoNothingOnSourceDoubleClickRadioButton {
            get {
                return ResourceManager.GetString("DoNothingOnSourceDoubleClickRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do Not Save.
        /// </summary>
        public static string DoNotSaveLabel {
            get {
                return ResourceManager.GetString("DoNotSaveLabel", resourceCulture);
            }
        }
    }
}
