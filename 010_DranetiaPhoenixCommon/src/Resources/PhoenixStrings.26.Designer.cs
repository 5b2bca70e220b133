namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {

        public static string VideoQualityThumbnailText => ResourceManager.GetString("VideoQualityThumbnailText", resourceCulture);

        public static string VideoSourceNotFoundError => ResourceManager.GetString("VideoSourceNotFoundError", resourceCulture);

        public static string VideoStatisticsButton => ResourceManager.GetString("VideoStatisticsButton", resourceCulture);

        public static string VideoStatsBitrateFormatString => ResourceManager.GetString("VideoStatsBitrateFormatString", resourceCulture);

        public static string VideoStatsBitrateLabel => ResourceManager.GetString("VideoStatsBitrateLabel", resourceCulture);

        public static string VideoStatsCalculating => ResourceManager.GetString("VideoStatsCalculating", resourceCulture);

        public static string VideoStatsCallupFirstFrameTime => ResourceManager.GetString("VideoStatsCallupFirstFrameTime", resourceCulture);

        public static string VideoStatsCallupFirstPacketTime => ResourceManager.GetString("VideoStatsCallupFirstPacketTime", resourceCulture);

        public static string VideoStatsCallupIFrameComplete => ResourceManager.GetString("VideoStatsCallupIFrameComplete", resourceCulture);

        public static string VideoStatsCallupRtspConnectStartTime => ResourceManager.GetString("VideoStatsCallupRtspConnectStartTime", resourceCulture);

        public static string VideoStatsCallupRtspFirstMessageTime => ResourceManager.GetString("VideoStatsCallupRtspFirstMessageTime", resourceCulture);

        public static string VideoStatsCallupRtspPlay1Time => ResourceManager.GetString("VideoStatsCallupRtspPlay1Time", resourceCulture);

        public static string VideoStatsCallupRtspPlay2Time => ResourceManager.GetString("VideoStatsCallupRtspPlay2Time", resourceCulture);

        public static string VideoStatsCallupTime => ResourceManager.GetString("VideoStatsCallupTime", resourceCulture);

        public static string VideoStatsCallupTimeFormatString => ResourceManager.GetString("VideoStatsCallupTimeFormatString", resourceCulture);

        public static string VideoStatsCallupTimeNA => ResourceManager.GetString("VideoStatsCallupTimeNA", resourceCulture);

        public static string VideoStatsCallupTimeUnknown => ResourceManager.GetString("VideoStatsCallupTimeUnknown", resourceCulture);

        public static string VideoStatsCallupVideoAddCallTime => ResourceManager.GetString("VideoStatsCallupVideoAddCallTime", resourceCulture);

        public static string VideoStatsCallupVxdStartTime => ResourceManager.GetString("VideoStatsCallupVxdStartTime", resourceCulture);

        public static string VideoStatsClientPortsLabel => ResourceManager.GetString("VideoStatsClientPortsLabel", resourceCulture);

        public static string VideoStatsConfiguredBitrateTooltip => ResourceManager.GetString("VideoStatsConfiguredBitrateTooltip", resourceCulture);

        public static string VideoStatsConfiguredBitrateUnavailable => ResourceManager.GetString("VideoStatsConfiguredBitrateUnavailable", resourceCulture);

        public static string VideoStatsDisplayJitterLabel => ResourceManager.GetString("VideoStatsDisplayJitterLabel", resourceCulture);

        public static string VideoStatsDisplayJitterNone => ResourceManager.GetString("VideoStatsDisplayJitterNone", resourceCulture);

        public static string VideoStatsDisplayJitterTooltip => ResourceManager.GetString("VideoStatsDisplayJitterTooltip", resourceCulture);

        public static string VideoStatsEncoding => ResourceManager.GetString("VideoStatsEncoding", resourceCulture);

        public static string VideoStatsEncodingUnknown => ResourceManager.GetString("VideoStatsEncodingUnknown", resourceCulture);

        public static string VideoStatsFramesPerSecondLabel => ResourceManager.GetString("VideoStatsFramesPerSecondLabel", resourceCulture);

        public static string VideoStatsFramesPerSecondTooltipLabel => ResourceManager.GetString("VideoStatsFramesPerSecondTooltipLabel", resourceCulture);

        public static string VideoStatsGpuAccelerationDisabled => ResourceManager.GetString("VideoStatsGpuAccelerationDisabled", resourceCulture);

        public static string VideoStatsGpuAccelerationEnabledAndActive => ResourceManager.GetString("VideoStatsGpuAccelerationEnabledAndActive", resourceCulture);

        public static string VideoStatsGpuAccelerationEnabledButInactive => ResourceManager.GetString("VideoStatsGpuAccelerationEnabledButInactive", resourceCulture);

        public static string VideoStatsIsGpuAccelerationEnabledLabel => ResourceManager.GetString("VideoStatsIsGpuAccelerationEnabledLabel", resourceCulture);

        public static string VideoStatsLostPacketsLabel => ResourceManager.GetString("VideoStatsLostPacketsLabel", resourceCulture);

        public static string VideoStatsLostPacketsTooltip => ResourceManager.GetString("VideoStatsLostPacketsTooltip", resourceCulture);

        public static string VideoStatsModeD1FullFrame => ResourceManager.GetString("VideoStatsModeD1FullFrame", resourceCulture);

        public static string VideoStatsModeD1IFrame => ResourceManager.GetString("VideoStatsModeD1IFrame", resourceCulture);

        public static string VideoStatsModeJpegPull => ResourceManager.GetString("VideoStatsModeJpegPull", resourceCulture);

        public static string VideoStatsModeLabel => ResourceManager.GetString("VideoStatsModeLabel", resourceCulture);

        public static string VideoStatsModePlaybackFullFrame => ResourceManager.GetString("VideoStatsModePlaybackFullFrame", resourceCulture);

        public static string VideoStatsModePlaybackIFrame => ResourceManager.GetString("VideoStatsModePlaybackIFrame", resourceCulture);

        public static string VideoStatsModePrimaryFullFrame => ResourceManager.GetString("VideoStatsModePrimaryFullFrame", resourceCulture);

        public static string VideoStatsModePrimaryIFrame => ResourceManager.GetString("VideoStatsModePrimaryIFrame", resourceCulture);

        public static string VideoStatsModeSecondaryFullFrame => ResourceManager.GetString("VideoStatsModeSecondaryFullFrame", resourceCulture);

        public static string VideoStatsModeSecondaryIFrame => ResourceManager.GetString("VideoStatsModeSecondaryIFrame", resourceCulture);

        public static string VideoStatsModeSIFFullFrame => ResourceManager.GetString("VideoStatsModeSIFFullFrame", resourceCulture);

        public static string VideoStatsModeSIFIFrame => ResourceManager.GetString("VideoStatsModeSIFIFrame", resourceCulture);

        public static string VideoStatsModeTertiaryFullFrame => ResourceManager.GetString("VideoStatsModeTertiaryFullFrame", resourceCulture);

        public static string VideoStatsModeTertiaryIFrame => ResourceManager.GetString("VideoStatsModeTertiaryIFrame", resourceCulture);

        public static string VideoStatsModeUnknown => ResourceManager.GetString("VideoStatsModeUnknown", resourceCulture);

        public static string VideoStatsMulticastGroupLabel => ResourceManager.GetString("VideoStatsMulticastGroupLabel", resourceCulture);

        public static string VideoStatsNotApplicableLabel => ResourceManager.GetString("VideoStatsNotApplicableLabel", resourceCulture);

        public static string VideoStatsObservedBitrateFormatTooltip => ResourceManager.GetString("VideoStatsObservedBitrateFormatTooltip", resourceCulture);

        public static string VideoStatsPipelineLatencyLabel => ResourceManager.GetString("VideoStatsPipelineLatencyLabel", resourceCulture);

        public static string VideoStatsPipelineLatencyTooltip => ResourceManager.GetString("VideoStatsPipelineLatencyTooltip", resourceCulture);

        public static string VideoStatsProtocol => ResourceManager.GetString("VideoStatsProtocol", resourceCulture);

        public static string VideoStatsRenderedFrameRateLabel => ResourceManager.GetString("VideoStatsRenderedFrameRateLabel", resourceCulture);

        public static string VideoStatsSource => ResourceManager.GetString("VideoStatsSource", resourceCulture);

        public static string VideoStatsSourceUnknown => ResourceManager.GetString("VideoStatsSourceUnknown", resourceCulture);

        public static string VideoStatsStreamInfoLabel => ResourceManager.GetString("VideoStatsStreamInfoLabel", resourceCulture);

        public static string VideoStatsStreamInfoUnknown => ResourceManager.GetString("VideoStatsStreamInfoUnknown", resourceCulture);

        public static string VideoStatsTransportUnknown {
            get {
                return ResourceManager.GetString("VideoStatsTransportUnknown", resourceCulture);
            }
        }
        
        public static string VideoStreamSourceTypeNoneDisplayName {
            get {
                return ResourceManager.GetString("VideoStreamSourceTypeNoneDisplayName", resourceCulture);
            }
        }
        
        public static string VideoStreamSourceTypeTertiaryDisplayName {
            get {
                return ResourceManager.GetString("VideoStreamSourceTypeTertiaryDisplayName", resourceCulture);
            }
        }
        
        public static string VideoXpertAuthenticationLabel {
            get {
                return ResourceManager.GetString("VideoXpertAuthenticationLabel", resourceCulture);
            }
        }
        
        public static string VideoXpertFailedDialogTitle {
            get {
                return ResourceManager.GetString("VideoXpertFailedDialogTitle", resourceCulture);
            }
        }
        
        public static string VideoXpertSystemDnToolTip {
            get {
                return ResourceManager.GetString("VideoXpertSystemDnToolTip", resourceCulture);
            }
        }
        
        public static string ViewClipDetailsContextMenuButton {
            get {
                return ResourceManager.GetString("ViewClipDetailsContextMenuButton", resourceCulture);
            }
        }
        
        public static string ViewerLabel {
            get {
                return ResourceManager.GetString("ViewerLabel", resourceCulture);
            }
        }
        
        public static string ViewLabel {
            get {
                return ResourceManager.GetString("ViewLabel", resourceCulture);
            }
        }
        
        public static string ViewListHeader {
            get {
                return ResourceManager.GetString("ViewListHeader", resourceCulture);
            }
        }
        
        public static string ViewScheduleForRecordingGroupTooltip {
            get {
                return ResourceManager.GetString("ViewScheduleForRecordingGroupTooltip", resourceCulture);
            }
        }
        
        public static string ViewScheduleForRuleTooltip {
            get {
                return ResourceManager.GetString("ViewScheduleForRuleTooltip", resourceCulture);
            }
        }
        
        public static string ViewsFilterLabel {
            get {
                return ResourceManager.GetString("ViewsFilterLabel", resourceCulture);
            }
        }
        
        public static string ViewsFilterText {
            get {
                return ResourceManager.GetString("ViewsFilterText", resourceCulture);
            }
        }
        
        public static string ViewsFilterTooltip {
            get {
                return ResourceManager.GetString("ViewsFilterTooltip", resourceCulture);
            }
        }
        
        public static string VisibilityOptionTitle {
            get {
                return ResourceManager.GetString("VisibilityOptionTitle", resourceCulture);
            }
        }

        public static string VSM_Description => ResourceManager.GetString("VSM_Description", resourceCulture);

        public static string VSM_SVR_Description => ResourceManager.GetString("VSM_SVR_Description", resourceCulture);

        public static string VX_CORE_SVR_EXT_Description => ResourceManager.GetString("VX_CORE_SVR_EXT_Description", resourceCulture);

        public static string VX_DEVICE_GRACE_Description => ResourceManager.GetString("VX_DEVICE_GRACE_Description", resourceCulture);

        public static string VX_SITE_GRACE_Description => ResourceManager.GetString("VX_SITE_GRACE_Description", resourceCulture);

        public static string VX_SKU_ACCESSEXPERT_Description => ResourceManager.GetString("VX_SKU_ACCESSEXPERT_Description", resourceCulture);

        public static string VX_SKU_AGENTVI_Description => ResourceManager.GetString("VX_SKU_AGENTVI_Description", resourceCulture);

        public static string VX_SKU_AMAG_Description => ResourceManager.GetString("VX_SKU_AMAG_Description", resourceCulture);

        public static string VX_SKU_ASCII_Description => ResourceManager.GetString("VX_SKU_ASCII_Description", resourceCulture);

        public static string VX_SKU_AUDIOOUTPLUGIN_Description => ResourceManager.GetString("VX_SKU_AUDIOOUTPLUGIN_Description", resourceCulture);

        public static string VX_SKU_CCURE270_Description => ResourceManager.GetString("VX_SKU_CCURE270_Description", resourceCulture);

        public static string VX_SKU_COMMANDLINEEXPORT_Description => ResourceManager.GetString("VX_SKU_COMMANDLINEEXPORT_Description", resourceCulture);

        public static string VX_SKU_ECONNECT_Description => ResourceManager.GetString("VX_SKU_ECONNECT_Description", resourceCulture);

        public static string VX_SKU_EMS_Description => ResourceManager.GetString("VX_SKU_EMS_Description", resourceCulture);

        public static string VX_SKU_FRESNOPD_Description => ResourceManager.GetString("VX_SKU_FRESNOPD_Description", resourceCulture);

        public static string VX_SKU_ZALMELIN_Description => ResourceManager.GetString("VX_SKU_ZALMELIN_Description", resourceCulture);

        public static string VX_SKU_HIRSCHVELOCITY_Description => ResourceManager.GetString("VX_SKU_HIRSCHVELOCITY_Description", resourceCulture);

        public static string VX_SKU_IBM_OPSCENTER_PLUGIN_Description => ResourceManager.GetString("VX_SKU_IBM_OPSCENTER_PLUGIN_Description", resourceCulture);

        public static string VX_SKU_JOHNSONCONTROLSACS_Description => ResourceManager.GetString("VX_SKU_JOHNSONCONTROLSACS_Description", resourceCulture);

        public static string VX_SKU_LENELEVENTSERVICE_Description => ResourceManager.GetString("VX_SKU_LENELEVENTSERVICE_Description", resourceCulture);

        public static string VX_SKU_LENELONGUARD73_Description => ResourceManager.GetString("VX_SKU_LENELONGUARD73_Description", resourceCulture);

        public static string VX_SKU_LENELONGUARD74_Description => ResourceManager.GetString("VX_SKU_LENELONGUARD74_Description", resourceCulture);

        public static string VX_SKU_ONVIFG_Description => ResourceManager.GetString("VX_SKU_ONVIFG_Description", resourceCulture);

        public static string VX_SKU_PLATESMART_Description => ResourceManager.GetString("VX_SKU_PLATESMART_Description", resourceCulture);

        public static string VX_SKU_RECFACES_Description => ResourceManager.GetString("VX_SKU_RECFACES_Description", resourceCulture);

        public static string VX_SKU_SALTO_Description => ResourceManager.GetString("VX_SKU_SALTO_Description", resourceCulture);

        public static string VX_SKU_SECOECONTINUUM_Description => ResourceManager.GetString("VX_SKU_SECOECONTINUUM_Description", resourceCulture);

        public static string VX_SKU_SECURITYEXPERT_Description => ResourceManager.GetString("VX_SKU_SECURITYEXPERT_Description", resourceCulture);

        public static string VX_SKU_TSM_Description => ResourceManager.GetString("VX_SKU_TSM_Description", resourceCulture);

        public static string VX_SKU_PELRARIX_Description => ResourceManager.GetString("VX_SKU_PELRARIX_Description", resourceCulture);

        public static string VX_SKU_VIDEOGUARD_MIDDLEWARE_Description => ResourceManager.GetString("VX_SKU_VIDEOGUARD_MIDDLEWARE_Description", resourceCulture);

        public static string VX_SKU_VIDEOTOIBM_Description => ResourceManager.GetString("VX_SKU_VIDEOTOIBM_Description", resourceCulture);

        public static string VX_SKU_VXCONNECT_Description => ResourceManager.GetString("VX_SKU_VXCONNECT_Description", resourceCulture);

        public static string VX_SKU_VXSNMPAGENT_Description => ResourceManager.GetString("VX_SKU_VXSNMPAGENT_Description", resourceCulture);

        public static string VxBackupsBackupInProgress => ResourceManager.GetString("VxBackupsBackupInProgress", resourceCulture);

        public static string VxBackupsBackupInProgressSince => ResourceManager.GetString("VxBackupsBackupInProgressSince", resourceCulture);

        public static string VxBackupsCurrentBackupStateLoadingMessage => ResourceManager.GetString("VxBackupsCurrentBackupStateLoadingMessage", resourceCulture);

        public static string VxBackupsDescriptionLabel => ResourceManager.GetString("VxBackupsDescriptionLabel", resourceCulture);

        public static string VxBackupsInProgressMessage => ResourceManager.GetString("VxBackupsInProgressMessage", resourceCulture);

        public static string VxBackupsLocationValidationError => ResourceManager.GetString("VxBackupsLocationValidationError", resourceCulture);

        public static string VxBackupsLocationValidationTitleFailure => ResourceManager.GetString("VxBackupsLocationValidationTitleFailure", resourceCulture);

        public static string VxBackupsLocationValidationTitleSuccess => ResourceManager.GetString("VxBackupsLocationValidationTitleSuccess", resourceCulture);

        public static string VxBackupsMostRecentBackup => ResourceManager.GetString("VxBackupsMostRecentBackup", resourceCulture);

        public static string VxBackupsMostRecentBackupAt => ResourceManager.GetString("VxBackupsMostRecentBackupAt", resourceCulture);

        public static string VxBackupsNoBackupsWarning => ResourceManager.GetString("VxBackupsNoBackupsWarning", resourceCulture);

        public static string VxBackupsTitleLabel => ResourceManager.GetString("VxBackupsTitleLabel", resourceCulture);

        public static string VxConfigServerPortChangeMessage => ResourceManager.GetString("VxConfigServerPortChangeMessage", resourceCulture);

        public static string VxCoreFailedAddErrorMessage => ResourceManager.GetString("VxCoreFailedAddErrorMessage", resourceCulture);

        public static string VxCoreFailedConnectionErrorMessage => ResourceManager.GetString("VxCoreFailedConnectionErrorMessage", resourceCulture);

        public static string VxCoreFailedDeleteErrorMessage => ResourceManager.GetString("VxCoreFailedDeleteErrorMessage", resourceCulture);

        public static string VxCoreHostLabel => ResourceManager.GetString("VxCoreHostLabel", resourceCulture);

        public static string VxCoreVIPLabel => ResourceManager.GetString("VxCoreVIPLabel", resourceCulture);

        public static string VxDatabaseAddressLabel => ResourceManager.GetString("VxDatabaseAddressLabel", resourceCulture);

        public static string VxDatabaseRequired => ResourceManager.GetString("VxDatabaseRequired", resourceCulture);

        public static string VxDatabaseRequiredTip => ResourceManager.GetString("VxDatabaseRequiredTip", resourceCulture);

        public static string VxDefaultPortLabel => ResourceManager.GetString("VxDefaultPortLabel", resourceCulture);

        public static string VxDefaultProfileText => ResourceManager.GetString("VxDefaultProfileText", resourceCulture);

        public static string VxElevateAccountLabel => ResourceManager.GetString("VxElevateAccountLabel", resourceCulture);

        public static string VxElevateConnectionApprovedDialogHeader => ResourceManager.GetString("VxElevateConnectionApprovedDialogHeader", resourceCulture);

        public static string VxElevateConnectionApprovedInfo => ResourceManager.GetString("VxElevateConnectionApprovedInfo", resourceCulture);

        public static string VxElevateConnectionDeleteMsg => ResourceManager.GetString("VxElevateConnectionDeleteMsg", resourceCulture);

        public static string VxElevateConnectionDeniedDialogHeader => ResourceManager.GetString("VxElevateConnectionDeniedDialogHeader", resourceCulture);

        public static string VxElevateConnectionDeniedInfo => ResourceManager.GetString("VxElevateConnectionDeniedInfo", resourceCulture);

        public static string VxElevateConnectionDisabledRemotelyDialogBody => ResourceManager.GetString("VxElevateConnectionDisabledRemotelyDialogBody", resourceCulture);

        public static string VxElevateConnectionDisabledRemotelyDialogHeader => ResourceManager.GetString("VxElevateConnectionDisabledRemotelyDialogHeader", resourceCulture);

        public static string VxElevateConnectionDisabledRemotelyInfo => ResourceManager.GetString("VxElevateConnectionDisabledRemotelyInfo", resourceCulture);

        public static string VxElevateConnectionDisabledRemotelyLabel => ResourceManager.GetString("VxElevateConnectionDisabledRemotelyLabel", resourceCulture);

        public static string VxElevateConnectionEnabledDialogHeader => ResourceManager.GetString("VxElevateConnectionEnabledDialogHeader", resourceCulture);

        public static string VxElevateConnectionEnabledInfo => ResourceManager.GetString("VxElevateConnectionEnabledInfo", resourceCulture);

        public static string VxElevateConnectionFailureDialogHeader => ResourceManager.GetString("VxElevateConnectionFailureDialogHeader", resourceCulture);

        public static string VxElevateConnectionFailureMsgCredentialExpired => ResourceManager.GetString("VxElevateConnectionFailureMsgCredentialExpired", resourceCulture);

        public static string VxElevateConnectionFailureMsgDenied => ResourceManager.GetString("VxElevateConnectionFailureMsgDenied", resourceCulture);

        public static string VxElevateConnectionFailureMsgExpired => ResourceManager.GetString("VxElevateConnectionFailureMsgExpired", resourceCulture);

        public static string VxElevateConnectionFailureMsgMissing => ResourceManager.GetString("VxElevateConnectionFailureMsgMissing", resourceCulture);

        public static string VxElevateConnectionFailureMsgRemoved => ResourceManager.GetString("VxElevateConnectionFailureMsgRemoved", resourceCulture);

        public static string VxElevateConnectionFailureMsgUnavailable => ResourceManager.GetString("VxElevateConnectionFailureMsgUnavailable", resourceCulture);

        public static string VxElevateConnectionFailureUnknown => ResourceManager.GetString("VxElevateConnectionFailureUnknown", resourceCulture);

        public static string VxElevateConnectionPendingMsgLabel => ResourceManager.GetString("VxElevateConnectionPendingMsgLabel", resourceCulture);

        public static string VxElevateConnectionRemovedDialogBody => ResourceManager.GetString("VxElevateConnectionRemovedDialogBody", resourceCulture);

        public static string VxElevateConnectionRemovedDialogHeader => ResourceManager.GetString("VxElevateConnectionRemovedDialogHeader", resourceCulture);

        public static string VxElevateConnectionTokenLabel => ResourceManager.GetString("VxElevateConnectionTokenLabel", resourceCulture);

        public static string VxElevateConnectTitle => ResourceManager.GetString("VxElevateConnectTitle", resourceCulture);

        public static string VxElevateDeleteConnectionDialogHeader => ResourceManager.GetString("VxElevateDeleteConnectionDialogHeader", resourceCulture);

        public static string VxElevateDeleteConnectionInfoMsg => ResourceManager.GetString("VxElevateDeleteConnectionInfoMsg", resourceCulture);

        public static string VxElevateDisableConnectionHeader => ResourceManager.GetString("VxElevateDisableConnectionHeader", resourceCulture);

        public static string VxElevateDisableConnectionInfoMsg => ResourceManager.GetString("VxElevateDisableConnectionInfoMsg", resourceCulture);

        public static string VxElevateStatusCheckboxLabel => ResourceManager.GetString("VxElevateStatusCheckboxLabel", resourceCulture);

        public static string VxElevateTabLabel => ResourceManager.GetString("VxElevateTabLabel", resourceCulture);

        public static string VxElevateTabSubHeaderConnect => ResourceManager.GetString("VxElevateTabSubHeaderConnect", resourceCulture);

        public static string VxFeatureLicenseExpirationTooltip => ResourceManager.GetString("VxFeatureLicenseExpirationTooltip", resourceCulture);

        public static string VxLicenseExpirationTooltip => ResourceManager.GetString("VxLicenseExpirationTooltip", resourceCulture);

        public static string VxMapsImportLabel => ResourceManager.GetString("VxMapsImportLabel", resourceCulture);

        public static string VxMediaGatewayAddressLabel => ResourceManager.GetString("VxMediaGatewayAddressLabel", resourceCulture);

        public static string VxMediaGatewayAddressTooltip => ResourceManager.GetString("VxMediaGatewayAddressTooltip", resourceCulture);

        public static string VxMediaGatewayConnectLabel => ResourceManager.GetString("VxMediaGatewayConnectLabel", resourceCulture);

        public static string VxMediaGatewayVIPLabel => ResourceManager.GetString("VxMediaGatewayVIPLabel", resourceCulture);

        public static string VxMonitorWallDeleteFailedErrorMessage => ResourceManager.GetString("VxMonitorWallDeleteFailedErrorMessage", resourceCulture);

        public static string VxMonitorWallsLoadFailedErrorMessage => ResourceManager.GetString("VxMonitorWallsLoadFailedErrorMessage", resourceCulture);

        public static string VxRuleAddFailedErrorMessage => ResourceManager.GetString("VxRuleAddFailedErrorMessage", resourceCulture);

        public static string VxRuleDeleteFailedErrorMessage => ResourceManager.GetString("VxRuleDeleteFailedErrorMessage", resourceCulture);

        public static string VxRuleDuplicateMessage => ResourceManager.GetString("VxRuleDuplicateMessage", resourceCulture);

        public static string VxRuleNewAddedMessage => ResourceManager.GetString("VxRuleNewAddedMessage", resourceCulture);

        public static string VxRulesLoadFailedErrorMessage => ResourceManager.GetString("VxRulesLoadFailedErrorMessage", resourceCulture);

        public static string VxRuleUpdatedMessage => ResourceManager.GetString("VxRuleUpdatedMessage", resourceCulture);

        public static string VxRuleUpdateFailedMessage => ResourceManager.GetString("VxRuleUpdateFailedMessage", resourceCulture);

        public static string VXS_SVR_Description => ResourceManager.GetString("VXS_SVR_Description", resourceCulture);

        public static string VXS_SW_Description => ResourceManager.GetString("VXS_SW_Description", resourceCulture);

        public static string VxServerConfigurationLabel => ResourceManager.GetString("VxServerConfigurationLabel", resourceCulture);

        public static string VxSiteAdminAccessOnlyErrorMessage => ResourceManager.GetString("VxSiteAdminAccessOnlyErrorMessage", resourceCulture);

        public static string VxSiteConnectionDialogTitle => ResourceManager.GetString("VxSiteConnectionDialogTitle", resourceCulture);

        public static string VxSiteConnectionMessage => ResourceManager.GetString("VxSiteConnectionMessage", resourceCulture);
    }
}
