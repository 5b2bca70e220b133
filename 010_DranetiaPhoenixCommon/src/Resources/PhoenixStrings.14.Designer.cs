namespace Dranetia.Phoenix.Common.Resources
{
    public partial class PhoenixStrings {

        public static string PersonalViewsOnly {
            get {
                return ResourceManager.GetString("PersonalViewsOnly", resourceCulture);
            }
        }
        
        public static string PersonCounterLabel {
            get {
                return ResourceManager.GetString("PersonCounterLabel", resourceCulture);
            }
        }
        
        public static string PersonInZoneLabel {
            get {
                return ResourceManager.GetString("PersonInZoneLabel", resourceCulture);
            }
        }
        
        public static string PersonLabel {
            get {
                return ResourceManager.GetString("PersonLabel", resourceCulture);
            }
        }
        
        public static string PersonWrongWayLabel {
            get {
                return ResourceManager.GetString("PersonWrongWayLabel", resourceCulture);
            }
        }
        
        public static string PhoenixActionGroupNameGeneral {
            get {
                return ResourceManager.GetString("PhoenixActionGroupNameGeneral", resourceCulture);
            }
        }
        
        public static string PhoenixActionGroupNameMiscellaneous {
            get {
                return ResourceManager.GetString("PhoenixActionGroupNameMiscellaneous", resourceCulture);
            }
        }
        
        public static string PhoenixActionGroupNamePlaybackMode {
            get {
                return ResourceManager.GetString("PhoenixActionGroupNamePlaybackMode", resourceCulture);
            }
        }
        
        public static string PhoenixActionGroupNamePtzMode {
            get {
                return ResourceManager.GetString("PhoenixActionGroupNamePtzMode", resourceCulture);
            }
        }
        
        public static string PixelSearchClearZonesButton {
            get {
                return ResourceManager.GetString("PixelSearchClearZonesButton", resourceCulture);
            }
        }
        
        public static string PixelSearchFoundClipsText {
            get {
                return ResourceManager.GetString("PixelSearchFoundClipsText", resourceCulture);
            }
        }
        
        public static string PixelSearchInstructions {
            get {
                return ResourceManager.GetString("PixelSearchInstructions", resourceCulture);
            }
        }
        
        public static string PixelSearchInstructionsCheckboxLabel {
            get {
                return ResourceManager.GetString("PixelSearchInstructionsCheckboxLabel", resourceCulture);
            }
        }
        
        public static string PixelSearchInstructionsTitle {
            get {
                return ResourceManager.GetString("PixelSearchInstructionsTitle", resourceCulture);
            }
        }
        
        public static string PixelSearchInvertZonesButton {
            get {
                return ResourceManager.GetString("PixelSearchInvertZonesButton", resourceCulture);
            }
        }
        
        public static string PixelSearchJumpToEventButtonText {
            get {
                return ResourceManager.GetString("PixelSearchJumpToEventButtonText", resourceCulture);
            }
        }
        
        public static string PixelSearchMenuHeader {
            get {
                return ResourceManager.GetString("PixelSearchMenuHeader", resourceCulture);
            }
        }
        
        public static string PixelSearchMenuTooltip {
            get {
                return ResourceManager.GetString("PixelSearchMenuTooltip", resourceCulture);
            }
        }
        
        public static string PixelSearchNoResultText {
            get {
                return ResourceManager.GetString("PixelSearchNoResultText", resourceCulture);
            }
        }
        
        public static string PixelSearchRangeText {
            get {
                return ResourceManager.GetString("PixelSearchRangeText", resourceCulture);
            }
        }
        
        public static string PixelSearchSearchingText {
            get {
                return ResourceManager.GetString("PixelSearchSearchingText", resourceCulture);
            }
        }
        
        public static string PixelSearchSetTimeRange {
            get {
                return ResourceManager.GetString("PixelSearchSetTimeRange", resourceCulture);
            }
        }
        
        public static string PixelSearchStopSearchingText {
            get {
                return ResourceManager.GetString("PixelSearchStopSearchingText", resourceCulture);
            }
        }
        
        public static string PlacingMultipleCamerasLabel {
            get {
                return ResourceManager.GetString("PlacingMultipleCamerasLabel", resourceCulture);
            }
        }
        
        public static string PlaybackBookmark {
            get {
                return ResourceManager.GetString("PlaybackBookmark", resourceCulture);
            }
        }
        
        public static string PlaybackLock {
            get {
                return ResourceManager.GetString("PlaybackLock", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberAMDesignator {
            get {
                return ResourceManager.GetString("PlaybackScrubberAMDesignator", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberCommonTickLongDateTimeFormat {
            get {
                return ResourceManager.GetString("PlaybackScrubberCommonTickLongDateTimeFormat", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberCommonTickLongDateTimeFormatWithSeconds {
            get {
                return ResourceManager.GetString("PlaybackScrubberCommonTickLongDateTimeFormatWithSeconds", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberCommonTickShortDateTimeFormat {
            get {
                return ResourceManager.GetString("PlaybackScrubberCommonTickShortDateTimeFormat", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberCommonTickShortDateTimeFormatWithSeconds {
            get {
                return ResourceManager.GetString("PlaybackScrubberCommonTickShortDateTimeFormatWithSeconds", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberHourTickShortDateTimeFormat {
            get {
                return ResourceManager.GetString("PlaybackScrubberHourTickShortDateTimeFormat", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberMidnightTickLongDateTimeFormat {
            get {
                return ResourceManager.GetString("PlaybackScrubberMidnightTickLongDateTimeFormat", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberMidnightTickShortDateTimeFormat {
            get {
                return ResourceManager.GetString("PlaybackScrubberMidnightTickShortDateTimeFormat", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberPMDesignator {
            get {
                return ResourceManager.GetString("PlaybackScrubberPMDesignator", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberScope15MinutesLabel {
            get {
                return ResourceManager.GetString("PlaybackScrubberScope15MinutesLabel", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberScope1HourLabel {
            get {
                return ResourceManager.GetString("PlaybackScrubberScope1HourLabel", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberScope30MinutesLabel {
            get {
                return ResourceManager.GetString("PlaybackScrubberScope30MinutesLabel", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberScope3HoursLabel {
            get {
                return ResourceManager.GetString("PlaybackScrubberScope3HoursLabel", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberScope5MinutesLabel {
            get {
                return ResourceManager.GetString("PlaybackScrubberScope5MinutesLabel", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberScope6HoursLabel {
            get {
                return ResourceManager.GetString("PlaybackScrubberScope6HoursLabel", resourceCulture);
            }
        }
        
        public static string PlaybackScrubberScopeCustomLabel {
            get {
                return ResourceManager.GetString("PlaybackScrubberScopeCustomLabel", resourceCulture);
            }
        }
        
        public static string PlaybackSkip {
            get {
                return ResourceManager.GetString("PlaybackSkip", resourceCulture);
            }
        }
        
        public static string PlaybackThrough {
            get {
                return ResourceManager.GetString("PlaybackThrough", resourceCulture);
            }
        }
        
        public static string PlayCustomSoundButton {
            get {
                return ResourceManager.GetString("PlayCustomSoundButton", resourceCulture);
            }
        }
        
        public static string PlayPauseButtonTooltip {
            get {
                return ResourceManager.GetString("PlayPauseButtonTooltip", resourceCulture);
            }
        }
        
        public static string PlaySoundLabel {
            get {
                return ResourceManager.GetString("PlaySoundLabel", resourceCulture);
            }
        }
        
        public static string PlaySoundWithBannerLabel {
            get {
                return ResourceManager.GetString("PlaySoundWithBannerLabel", resourceCulture);
            }
        }
        
        public static string Plugin_Useec {
            get {
                return ResourceManager.GetString("Plugin_Useec", resourceCulture);
            }
        }
        
        public static string Plugin_Usemap {
            get {
                return ResourceManager.GetString("Plugin_Usemap", resourceCulture);
            }
        }
        
        public static string Plugin_Usemap_View {
            get {
                return ResourceManager.GetString("Plugin_Usemap_View", resourceCulture);
            }
        }
        
        public static string Plugin_Usemap_View_Config {
            get {
                return ResourceManager.GetString("Plugin_Usemap_View_Config", resourceCulture);
            }
        }
        
        public static string Plugin_Usemap_View_Markers {
            get {
                return ResourceManager.GetString("Plugin_Usemap_View_Markers", resourceCulture);
            }
        }
        
        public static string PlugIns {
            get {
                return ResourceManager.GetString("PlugIns", resourceCulture);
            }
        }
        
        public static string PluginsUnresponsiveDlgText {
            get {
                return ResourceManager.GetString("PluginsUnresponsiveDlgText", resourceCulture);
            }
        }
        
        public static string PM {
            get {
                return ResourceManager.GetString("PM", resourceCulture);
            }
        }
        
        public static string PopoutButtonTooltip {
            get {
                return ResourceManager.GetString("PopoutButtonTooltip", resourceCulture);
            }
        }
        
        public static string PopUpBanner {
            get {
                return ResourceManager.GetString("PopUpBanner", resourceCulture);
            }
        }
        
        public static string PortInputLabel {
            get {
                return ResourceManager.GetString("PortInputLabel", resourceCulture);
            }
        }
        
        public static string PortLabel {
            get {
                return ResourceManager.GetString("PortLabel", resourceCulture);
            }
        }
        
        public static string PortLabelText {
            get {
                return ResourceManager.GetString("PortLabelText", resourceCulture);
            }
        }
        
        public static string PostAlarmRangeDescription {
            get {
                return ResourceManager.GetString("PostAlarmRangeDescription", resourceCulture);
            }
        }
        
        public static string Preferences {
            get {
                return ResourceManager.GetString("Preferences", resourceCulture);
            }
        }
        
        public static string PreferReverseDnsLookupButtonLabel {
            get {
                return ResourceManager.GetString("PreferReverseDnsLookupButtonLabel", resourceCulture);
            }
        }
        
        public static string PreferReverseDnsLookupLabel {
            get {
                return ResourceManager.GetString("PreferReverseDnsLookupLabel", resourceCulture);
            }
        }
        
        public static string PreferReverseDnsLookupTooltip {
            get {
                return ResourceManager.GetString("PreferReverseDnsLookupTooltip", resourceCulture);
            }
        }
        
        public static string PreparingLabel {
            get {
                return ResourceManager.GetString("PreparingLabel", resourceCulture);
            }
        }
        
        public static string PresetDeleteConfirmationText {
            get {
                return ResourceManager.GetString("PresetDeleteConfirmationText", resourceCulture);
            }
        }
        
        public static string PresetDeleteConfirmationTitle {
            get {
                return ResourceManager.GetString("PresetDeleteConfirmationTitle", resourceCulture);
            }
        }
        
        public static string PresetDeleteErrorText {
            get {
                return ResourceManager.GetString("PresetDeleteErrorText", resourceCulture);
            }
        }
        
        public static string PresetDeleteErrorTitle {
            get {
                return ResourceManager.GetString("PresetDeleteErrorTitle", resourceCulture);
            }
        }
        
        public static string PresetsMenuItem {
            get {
                return ResourceManager.GetString("PresetsMenuItem", resourceCulture);
            }
        }
        
        public static string PreviewLabel {
            get {
                return ResourceManager.GetString("PreviewLabel", resourceCulture);
            }
        }
        
        public static string PreviewOfHeaderTitle {
            get {
                return ResourceManager.GetString("PreviewOfHeaderTitle", resourceCulture);
            }
        }
        
        public static string PreviewPlaylistButton {
            get {
                return ResourceManager.GetString("PreviewPlaylistButton", resourceCulture);
            }
        }
        
        public static string PreviewWithDashLabel {
            get {
                return ResourceManager.GetString("PreviewWithDashLabel", resourceCulture);
            }
        }
        
        public static string PreviousClipButtonTooltip {
            get {
                return ResourceManager.GetString("PreviousClipButtonTooltip", resourceCulture);
            }
        }
        
        public static string PrimaryDisplayName {
            get {
                return ResourceManager.GetString("PrimaryDisplayName", resourceCulture);
            }
        }
        
        public static string PrimaryLabel {
            get {
                return ResourceManager.GetString("PrimaryLabel", resourceCulture);
            }
        }
        
        public static string PrimarySecondaryDisplayName {
            get {
                return ResourceManager.GetString("PrimarySecondaryDisplayName", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeALARMINPUT_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeALARMINPUT_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeALARMINPUT_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeALARMINPUT_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeCAMERA_STREAM_BITRATEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeCAMERA_STREAM_BITRATEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeCAMERA_STREAM_ENCODING_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeCAMERA_STREAM_ENCODING_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeCAMERA_STREAM_FORMATText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeCAMERA_STREAM_FORMATText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeCAMERA_STREAM_FRAMERATEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeCAMERA_STREAM_FRAMERATEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeCAMERA_STREAM_RESOLUTIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeCAMERA_STREAM_RESOLUTIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeCONFIGURED_MAX_RETENTIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeCONFIGURED_MAX_RETENTIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASOURCE_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASOURCE_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASOURCE_IPText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASOURCE_IPText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASOURCE_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASOURCE_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASOURCE_NUMBERText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASOURCE_NUMBERText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASOURCE_RECORDINGText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASOURCE_RECORDINGText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASOURCE_STATEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASOURCE_STATEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASOURCE_TYPEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASOURCE_TYPEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASTORAGE_FAILOVERText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASTORAGE_FAILOVERText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASTORAGE_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASTORAGE_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASTORAGE_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASTORAGE_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASTORAGE_RETENTIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASTORAGE_RETENTIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDATASTORAGE_TYPEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDATASTORAGE_TYPEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_COMMISSIONEDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_COMMISSIONEDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_HOSTNAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_HOSTNAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_IPText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_IPText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_MODELText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_MODELText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_PORTText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_PORTText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_SERIALText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_SERIALText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_STATEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_STATEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_TYPEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_TYPEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_VENDORText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_VENDORText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeDEVICE_VERSIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeDEVICE_VERSIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_ACK_CLIENT_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_ACK_CLIENT_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_ACK_CLIENT_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_ACK_CLIENT_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_ACK_STATEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_ACK_STATEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_ACK_TIMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_ACK_TIMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_ACK_USERText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_ACK_USERText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_SEVERITYText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_SEVERITYText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_SITUATION_TYPEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_SITUATION_TYPEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_SOURCE_CLIENT_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_SOURCE_CLIENT_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_SOURCE_DEVICE_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_SOURCE_DEVICE_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_SOURCE_DEVICE_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_SOURCE_DEVICE_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_SOURCE_USER_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_SOURCE_USER_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeEVENT_TIMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeEVENT_TIMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeFIELD_GROUP_CAMERA_ASSIGNMENTSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeFIELD_GROUP_CAMERA_ASSIGNMENTSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeFIELD_GROUP_PRIVILEGESText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeFIELD_GROUP_PRIVILEGESText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeFIELD_GROUP_STREAM_CONFIGURATIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeFIELD_GROUP_STREAM_CONFIGURATIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeFIELD_GROUPText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeFIELD_GROUPText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeGAP_ENDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeGAP_ENDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeGAP_FILLER_STATUSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeGAP_FILLER_STATUSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeGAP_REASONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeGAP_REASONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeGAP_STARTText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeGAP_STARTText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLICENSE_ACTIVATION_IDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLICENSE_ACTIVATION_IDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLICENSE_ADDED_ONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLICENSE_ADDED_ONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLICENSE_EXPIRATIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLICENSE_EXPIRATIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLICENSE_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLICENSE_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLICENSE_REMAININGText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLICENSE_REMAININGText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLICENSE_STATUSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLICENSE_STATUSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLICENSE_TOTALText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLICENSE_TOTALText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLICENSE_USEDText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLICENSE_USEDText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_COUNT_CORRECTIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_COUNT_CORRECTIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_COUNTText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_COUNTText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_END_TIMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_END_TIMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_IN_COUNT_CORRECTIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_IN_COUNT_CORRECTIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_IN_COUNTText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_IN_COUNTText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_NAMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_NAMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_OUT_COUNT_CORRECTIONText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_OUT_COUNT_CORRECTIONText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_OUT_COUNTText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_OUT_COUNTText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_START_TIMEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_START_TIMEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypeLINE_COUNTER_TYPEText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypeLINE_COUNTER_TYPEText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_DEV_SETTINGSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_DEV_SETTINGSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_INVEST_CLIPS_MARKS_LOCKSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_INVEST_CLIPS_MARKS_LOCKSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_INVEST_CLIPS_MARKSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_INVEST_CLIPS_MARKSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_INVEST_CLIPSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_INVEST_CLIPSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_SUPER_PTZPRESETSText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_SUPER_PTZPRESETSText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_SURVEIL_VIDEO_PTZ_LOCKText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_SURVEIL_VIDEO_PTZ_LOCKText", resourceCulture);
            }
        }
        
        public static string PrimitivesSerReportFieldTypePERMISSION_SURVEIL_VIDEO_PTZText {
            get {
                return ResourceManager.GetString("PrimitivesSerReportFieldTypePERMISSION_SURVEIL_VIDEO_PTZText", resourceCulture);
            }
        }
    }
}
