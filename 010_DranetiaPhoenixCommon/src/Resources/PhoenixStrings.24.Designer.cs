namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string TimeZoneGreenwichGmtMinus10 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus10", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus10Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus10Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus11 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus11", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus11Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus11Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus12 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus12", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus1Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus1Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus2 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus2", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus2Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus2Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus3 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus3", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus3Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus3Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus4 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus4", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus4Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus4Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus5Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus5Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus6 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus6", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus6Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus6Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus7 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus7", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus7Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus7Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus8 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus8", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus8Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus8Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus9 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus9", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtMinus9Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtMinus9Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus0Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus0Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus1 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus1", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus10 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus10", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus10Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus10Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus11 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus11", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus11Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus11Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus12 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus12", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus12Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus12Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus12Point75 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus12Point75", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus13 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus13", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus13Point75 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus13Point75", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus14 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus14", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus1Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus1Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus2 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus2", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus2Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus2Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus3 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus3", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus3Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus3Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus4 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus4", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus4Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus4Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus5Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus5Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus6 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus6", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus6Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus6Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus7 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus7", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus7Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus7Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus8 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus8", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus8Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus8Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus9 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus9", resourceCulture);
            }
        }
        
        public static string TimeZoneGreenwichGmtPlus9Point5 {
            get {
                return ResourceManager.GetString("TimeZoneGreenwichGmtPlus9Point5", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianAntananarivo {
            get {
                return ResourceManager.GetString("TimeZoneIndianAntananarivo", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianChagos {
            get {
                return ResourceManager.GetString("TimeZoneIndianChagos", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianChristmas {
            get {
                return ResourceManager.GetString("TimeZoneIndianChristmas", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianCocos {
            get {
                return ResourceManager.GetString("TimeZoneIndianCocos", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianComoro {
            get {
                return ResourceManager.GetString("TimeZoneIndianComoro", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianKerguelen {
            get {
                return ResourceManager.GetString("TimeZoneIndianKerguelen", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianMahe {
            get {
                return ResourceManager.GetString("TimeZoneIndianMahe", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianMaldives {
            get {
                return ResourceManager.GetString("TimeZoneIndianMaldives", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianMauritius {
            get {
                return ResourceManager.GetString("TimeZoneIndianMauritius", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianMayotte {
            get {
                return ResourceManager.GetString("TimeZoneIndianMayotte", resourceCulture);
            }
        }
        
        public static string TimeZoneIndianReunion {
            get {
                return ResourceManager.GetString("TimeZoneIndianReunion", resourceCulture);
            }
        }
        
        public static string TimeZonePacificApia {
            get {
                return ResourceManager.GetString("TimeZonePacificApia", resourceCulture);
            }
        }
        
        public static string TimeZonePacificAuckland {
            get {
                return ResourceManager.GetString("TimeZonePacificAuckland", resourceCulture);
            }
        }
        
        public static string TimeZonePacificChatham {
            get {
                return ResourceManager.GetString("TimeZonePacificChatham", resourceCulture);
            }
        }
        
        public static string TimeZonePacificChuuk {
            get {
                return ResourceManager.GetString("TimeZonePacificChuuk", resourceCulture);
            }
        }
        
        public static string TimeZonePacificEaster {
            get {
                return ResourceManager.GetString("TimeZonePacificEaster", resourceCulture);
            }
        }
        
        public static string TimeZonePacificEfate {
            get {
                return ResourceManager.GetString("TimeZonePacificEfate", resourceCulture);
            }
        }
        
        public static string TimeZonePacificEnderbury {
            get {
                return ResourceManager.GetString("TimeZonePacificEnderbury", resourceCulture);
            }
        }
        
        public static string TimeZonePacificFakaofo {
            get {
                return ResourceManager.GetString("TimeZonePacificFakaofo", resourceCulture);
            }
        }
        
        public static string TimeZonePacificFiji {
            get {
                return ResourceManager.GetString("TimeZonePacificFiji", resourceCulture);
            }
        }
        
        public static string TimeZonePacificFunafuti {
            get {
                return ResourceManager.GetString("TimeZonePacificFunafuti", resourceCulture);
            }
        }
        
        public static string TimeZonePacificGalapagos {
            get {
                return ResourceManager.GetString("TimeZonePacificGalapagos", resourceCulture);
            }
        }
        
        public static string TimeZonePacificGambier {
            get {
                return ResourceManager.GetString("TimeZonePacificGambier", resourceCulture);
            }
        }
        
        public static string TimeZonePacificGuadalcanal {
            get {
                return ResourceManager.GetString("TimeZonePacificGuadalcanal", resourceCulture);
            }
        }
        
        public static string TimeZonePacificGuam {
            get {
                return ResourceManager.GetString("TimeZonePacificGuam", resourceCulture);
            }
        }
        
        public static string TimeZonePacificHonolulu {
            get {
                return ResourceManager.GetString("TimeZonePacificHonolulu", resourceCulture);
            }
        }
        
        public static string TimeZonePacificJohnston {
            get {
                return ResourceManager.GetString("TimeZonePacificJohnston", resourceCulture);
            }
        }
        
        public static string TimeZonePacificKiritimati {
            get {
                return ResourceManager.GetString("TimeZonePacificKiritimati", resourceCulture);
            }
        }
        
        public static string TimeZonePacificKosrae {
            get {
                return ResourceManager.GetString("TimeZonePacificKosrae", resourceCulture);
            }
        }
        
        public static string TimeZonePacificKwajalein {
            get {
                return ResourceManager.GetString("TimeZonePacificKwajalein", resourceCulture);
            }
        }
        
        public static string TimeZonePacificMajuro {
            get {
                return ResourceManager.GetString("TimeZonePacificMajuro", resourceCulture);
            }
        }
        
        public static string TimeZonePacificMarquesas {
            get {
                return ResourceManager.GetString("TimeZonePacificMarquesas", resourceCulture);
            }
        }
        
        public static string TimeZonePacificMidway {
            get {
                return ResourceManager.GetString("TimeZonePacificMidway", resourceCulture);
            }
        }
        
        public static string TimeZonePacificNauru {
            get {
                return ResourceManager.GetString("TimeZonePacificNauru", resourceCulture);
            }
        }
        
        public static string TimeZonePacificNiue {
            get {
                return ResourceManager.GetString("TimeZonePacificNiue", resourceCulture);
            }
        }
        
        public static string TimeZonePacificNorfolk {
            get {
                return ResourceManager.GetString("TimeZonePacificNorfolk", resourceCulture);
            }
        }
        
        public static string TimeZonePacificNoumea {
            get {
                return ResourceManager.GetString("TimeZonePacificNoumea", resourceCulture);
            }
        }
        
        public static string TimeZonePacificPagoPago {
            get {
                return ResourceManager.GetString("TimeZonePacificPagoPago", resourceCulture);
            }
        }
        
        public static string TimeZonePacificPalau {
            get {
                return ResourceManager.GetString("TimeZonePacificPalau", resourceCulture);
            }
        }
        
        public static string TimeZonePacificPitcairn {
            get {
                return ResourceManager.GetString("TimeZonePacificPitcairn", resourceCulture);
            }
        }
        
        public static string TimeZonePacificPohnpei {
            get {
                return ResourceManager.GetString("TimeZonePacificPohnpei", resourceCulture);
            }
        }
        
        public static string TimeZonePacificPortMoresby {
            get {
                return ResourceManager.GetString("TimeZonePacificPortMoresby", resourceCulture);
            }
        }
        
        public static string TimeZonePacificRarotonga {
            get {
                return ResourceManager.GetString("TimeZonePacificRarotonga", resourceCulture);
            }
        }
        
        public static string TimeZonePacificSaipan {
            get {
                return ResourceManager.GetString("TimeZonePacificSaipan", resourceCulture);
            }
        }
        
        public static string TimeZonePacificTahiti {
            get {
                return ResourceManager.GetString("TimeZonePacificTahiti", resourceCulture);
            }
        }
        
        public static string TimeZonePacificTarawa {
            get {
                return ResourceManager.GetString("TimeZonePacificTarawa", resourceCulture);
            }
        }
        
        public static string TimeZonePacificTongatapu {
            get {
                return ResourceManager.GetString("TimeZonePacificTongatapu", resourceCulture);
            }
        }
        
        public static string TimeZonePacificWake {
            get {
                return ResourceManager.GetString("TimeZonePacificWake", resourceCulture);
            }
        }
        
        public static string TimeZonePacificWallis {
            get {
                return ResourceManager.GetString("TimeZonePacificWallis", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionAfrica {
            get {
                return ResourceManager.GetString("TimeZoneRegionAfrica", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionAmerica {
            get {
                return ResourceManager.GetString("TimeZoneRegionAmerica", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionAntarctica {
            get {
                return ResourceManager.GetString("TimeZoneRegionAntarctica", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionArctic {
            get {
                return ResourceManager.GetString("TimeZoneRegionArctic", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionAsia {
            get {
                return ResourceManager.GetString("TimeZoneRegionAsia", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionAtlantic {
            get {
                return ResourceManager.GetString("TimeZoneRegionAtlantic", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionAustralia {
            get {
                return ResourceManager.GetString("TimeZoneRegionAustralia", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionEurope {
            get {
                return ResourceManager.GetString("TimeZoneRegionEurope", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionGreenwich {
            get {
                return ResourceManager.GetString("TimeZoneRegionGreenwich", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionIndian {
            get {
                return ResourceManager.GetString("TimeZoneRegionIndian", resourceCulture);
            }
        }
        
        public static string TimeZoneRegionPacific {
            get {
                return ResourceManager.GetString("TimeZoneRegionPacific", resourceCulture);
            }
        }
        
        public static string ToLabel {
            get {
                return ResourceManager.GetString("ToLabel", resourceCulture);
            }
        }
        
        public static string ToolboxDiscoveryChooseDriver {
            get {
                return ResourceManager.GetString("ToolboxDiscoveryChooseDriver", resourceCulture);
            }
        }
        
        public static string ToolboxDriverWaring {
            get {
                return ResourceManager.GetString("ToolboxDriverWaring", resourceCulture);
            }
        }
        
        public static string ToolboxUnauthenticatedCameraChooseDriver {
            get {
                return ResourceManager.GetString("ToolboxUnauthenticatedCameraChooseDriver", resourceCulture);
            }
        }
        
        public static string TopLevelFolderLabel {
            get {
                return ResourceManager.GetString("TopLevelFolderLabel", resourceCulture);
            }
        }
        
        public static string ToSeverityLabel {
            get {
                return ResourceManager.GetString("ToSeverityLabel", resourceCulture);
            }
        }
        
        public static string TrafficXpertAutoResertTimeRangeLabel {
            get {
                return ResourceManager.GetString("TrafficXpertAutoResertTimeRangeLabel", resourceCulture);
            }
        }
        
        public static string TrafficXpertConfigGroupLabel {
            get {
                return ResourceManager.GetString("TrafficXpertConfigGroupLabel", resourceCulture);
            }
        }
        
        public static string TrafficXpertObjectBoundariesOption {
            get {
                return ResourceManager.GetString("TrafficXpertObjectBoundariesOption", resourceCulture);
            }
        }
        
        public static string TrafficXpertPedestrianCountersOption {
            get {
                return ResourceManager.GetString("TrafficXpertPedestrianCountersOption", resourceCulture);
            }
        }
        
        public static string TrafficXpertShowCountersLabel {
            get {
                return ResourceManager.GetString("TrafficXpertShowCountersLabel", resourceCulture);
            }
        }
        
        public static string TrafficXpertStartTimeLabel {
            get {
                return ResourceManager.GetString("TrafficXpertStartTimeLabel", resourceCulture);
            }
        }
        
        public static string TrafficXpertTotalTimeLabel {
            get {
                return ResourceManager.GetString("TrafficXpertTotalTimeLabel", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLast1HourText {
            get {
                return ResourceManager.GetString("TrafficXpertViewLast1HourText", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLast1MinuteText {
            get {
                return ResourceManager.GetString("TrafficXpertViewLast1MinuteText", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLast24HoursText {
            get {
                return ResourceManager.GetString("TrafficXpertViewLast24HoursText", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLastDaysFormatText {
            get {
                return ResourceManager.GetString("TrafficXpertViewLastDaysFormatText", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLastHoursFormatText {
            get {
                return ResourceManager.GetString("TrafficXpertViewLastHoursFormatText", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLastMinutesFormatText {
            get {
                return ResourceManager.GetString("TrafficXpertViewLastMinutesFormatText", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLastNeverText {
            get {
                return ResourceManager.GetString("TrafficXpertViewLastNeverText", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLastPrefixLabel {
            get {
                return ResourceManager.GetString("TrafficXpertViewLastPrefixLabel", resourceCulture);
            }
        }
        
        public static string TrafficXpertViewLastSuffixLabel {
            get {
                return ResourceManager.GetString("TrafficXpertViewLastSuffixLabel", resourceCulture);
            }
        }
        
        public static string TRAFX_V1_LIC_Description {
            get {
                return ResourceManager.GetString("TRAFX_V1_LIC_Description", resourceCulture);
            }
        }
        
        public static string TRAFX_V1_RENEW_Description {
            get {
                return ResourceManager.GetString("TRAFX_V1_RENEW_Description", resourceCulture);
            }
        }
        
        public static string TransactionHistoryLabel {
            get {
                return ResourceManager.GetString("TransactionHistoryLabel", resourceCulture);
            }
        }
        
        public static string TransmissionLabel {
            get {
                return ResourceManager.GetString("TransmissionLabel", resourceCulture);
            }
        }
        
        public static string TransmissionMethodLabel {
            get {
                return ResourceManager.GetString("TransmissionMethodLabel", resourceCulture);
            }
        }
        
        public static string TransmissionMethodMulticastToCameraLabel {
            get {
                return ResourceManager.GetString("TransmissionMethodMulticastToCameraLabel", resourceCulture);
            }
        }
        
        public static string TransmissionMethodMulticastToClientLabel {
            get {
                return ResourceManager.GetString("TransmissionMethodMulticastToClientLabel", resourceCulture);
            }
        }
        
        public static string TransmissionMethodStreamProxyingLabel {
            get {
                return ResourceManager.GetString("TransmissionMethodStreamProxyingLabel", resourceCulture);
            }
        }
        
        public static string TransmissionMethodStreamProxyingTooltip {
            get {
                return ResourceManager.GetString("TransmissionMethodStreamProxyingTooltip", resourceCulture);
            }
        }
        
        public static string TransmissionMethodTooltip {
            get {
                return ResourceManager.GetString("TransmissionMethodTooltip", resourceCulture);
            }
        }
        
        public static string TriggerEventLabel {
            get {
                return ResourceManager.GetString("TriggerEventLabel", resourceCulture);
            }
        }
        
        public static string TriggerEventNotFound {
            get {
                return ResourceManager.GetString("TriggerEventNotFound", resourceCulture);
            }
        }
        
        public static string TriggerEventNotFoundTooltip {
            get {
                return ResourceManager.GetString("TriggerEventNotFoundTooltip", resourceCulture);
            }
        }
        
        public static string TriggerPostRecordRangeLabel {
            get {
                return ResourceManager.GetString("TriggerPostRecordRangeLabel", resourceCulture);
            }
        }
        
        public static string TriggerPreRecordRangeLabel {
            get {
                return ResourceManager.GetString("TriggerPreRecordRangeLabel", resourceCulture);
            }
        }
        
        public static string TriggerPtzPresetWarningMessage {
            get {
                return ResourceManager.GetString("TriggerPtzPresetWarningMessage", resourceCulture);
            }
        }
        
        public static string TriggerPtzPresetWarningTitle {
            get {
                return ResourceManager.GetString("TriggerPtzPresetWarningTitle", resourceCulture);
            }
        }
        
        public static string TriggerSelectionApplicabileSourceLabel {
            get {
                return ResourceManager.GetString("TriggerSelectionApplicabileSourceLabel", resourceCulture);
            }
        }
        
        public static string TriggerSelectionCategoryLabel {
            get {
                return ResourceManager.GetString("TriggerSelectionCategoryLabel", resourceCulture);
            }
        }
        
        public static string TriggerSelectionHeaderText {
            get {
                return ResourceManager.GetString("TriggerSelectionHeaderText", resourceCulture);
            }
        }
        
        public static string TriggerSelectionSelectEventLabel {
            get {
                return ResourceManager.GetString("TriggerSelectionSelectEventLabel", resourceCulture);
            }
        }
        
        public static string TriggerSelectionShowingSituationCount {
            get {
                return ResourceManager.GetString("TriggerSelectionShowingSituationCount", resourceCulture);
            }
        }
        
        public static string TriggersEventSourceTypeAnySourceText {
            get {
                return ResourceManager.GetString("TriggersEventSourceTypeAnySourceText", resourceCulture);
            }
        }
        
        public static string TriggersEventSourceTypeAnyTaggedText {
            get {
                return ResourceManager.GetString("TriggersEventSourceTypeAnyTaggedText", resourceCulture);
            }
        }
        
        public static string TriggersEventSourceTypeSelectedSourceText {
            get {
                return ResourceManager.GetString("TriggersEventSourceTypeSelectedSourceText", resourceCulture);
            }
        }
        
        public static string TriggerSourceNotFound {
            get {
                return ResourceManager.GetString("TriggerSourceNotFound", resourceCulture);
            }
        }
        
        public static string TriggerSourceNotFoundTooltip {
            get {
                return ResourceManager.GetString("TriggerSourceNotFoundTooltip", resourceCulture);
            }
        }
        
        public static string TriggerSourceSelectionAnySourceLabel {
            get {
                return ResourceManager.GetString("TriggerSourceSelectionAnySourceLabel", resourceCulture);
            }
        }
        
        public static string TriggerSourceSelectionAnyTaggedLabel {
            get {
                return ResourceManager.GetString("TriggerSourceSelectionAnyTaggedLabel", resourceCulture);
            }
        }
        
        public static string TriggerSourceSelectionHeaderText {
            get {
                return ResourceManager.GetString("TriggerSourceSelectionHeaderText", resourceCulture);
            }
        }
        
        public static string TriggerSourceSelectionSelectedSourceTag {
            get {
                return ResourceManager.GetString("TriggerSourceSelectionSelectedSourceTag", resourceCulture);
            }
        }
        
        public static string TriggerTagNotFound {
            get {
                return ResourceManager.GetString("TriggerTagNotFound", resourceCulture);
            }
        }
        
        public static string TriggerTagNotFoundTooltip {
            get {
                return ResourceManager.GetString("TriggerTagNotFoundTooltip", resourceCulture);
            }
        }
        
        public static string TriggerWasherText {
            get {
                return ResourceManager.GetString("TriggerWasherText", resourceCulture);
            }
        }
        
        public static string TriggerWashingProcedureText {
            get {
                return ResourceManager.GetString("TriggerWashingProcedureText", resourceCulture);
            }
        }
        
        public static string TryAgainButton {
            get {
                return ResourceManager.GetString("TryAgainButton", resourceCulture);
            }
        }
        
        public static string TryAgainLabel {
            get {
                return ResourceManager.GetString("TryAgainLabel", resourceCulture);
            }
        }
        
        public static string TryingToConnectVxSystemTitle {
            get {
                return ResourceManager.GetString("TryingToConnectVxSystemTitle", resourceCulture);
            }
        }
        
        public static string TwilioAccountSidLabel {
            get {
                return ResourceManager.GetString("TwilioAccountSidLabel", resourceCulture);
            }
        }
        
        public static string TwilioAuthTokenLabel {
            get {
                return ResourceManager.GetString("TwilioAuthTokenLabel", resourceCulture);
            }
        }
        
        public static string TypeLabel {
            get {
                return ResourceManager.GetString("TypeLabel", resourceCulture);
            }
        }
        
        public static string TypeStatusLabel {
            get {
                return ResourceManager.GetString("TypeStatusLabel", resourceCulture);
            }
        }
        
        public static string UdpDetailText {
            get {
                return ResourceManager.GetString("UdpDetailText", resourceCulture);
            }
        }
        
        public static string UdpHeaderText {
            get {
                return ResourceManager.GetString("UdpHeaderText", resourceCulture);
            }
        }
        
        public static string UltimateLabel {
            get {
                return ResourceManager.GetString("UltimateLabel", resourceCulture);
            }
        }
        
        public static string UnableToDownloadExportPlayerErrorMessage {
            get {
                return ResourceManager.GetString("UnableToDownloadExportPlayerErrorMessage", resourceCulture);
            }
        }
        
        public static string UnableToLocateGdb {
            get {
                return ResourceManager.GetString("UnableToLocateGdb", resourceCulture);
            }
        }
        
        public static string UnableToVerbTheMap {
            get {
                return ResourceManager.GetString("UnableToVerbTheMap", resourceCulture);
            }
        }
        
        public static string UnassignDatSourceErrorMessage {
            get {
                return ResourceManager.GetString("UnassignDatSourceErrorMessage", resourceCulture);
            }
        }
        
        public static string UnAuthenticateConfirmationMessage {
            get {
                return ResourceManager.GetString("UnAuthenticateConfirmationMessage", resourceCulture);
            }
        }
        
        public static string Unauthenticated {
            get {
                return ResourceManager.GetString("Unauthenticated", resourceCulture);
            }
        }
        
        public static string UnAuthenticateMessage {
            get {
                return ResourceManager.GetString("UnAuthenticateMessage", resourceCulture);
            }
        }
        
        public static string Unauthorized {
            get {
                return ResourceManager.GetString("Unauthorized", resourceCulture);
            }
        }
        
        public static string UncategorizedFolderTagsTitle {
            get {
                return ResourceManager.GetString("UncategorizedFolderTagsTitle", resourceCulture);
            }
        }
        
        public static string UndockButtonTooltip {
            get {
                return ResourceManager.GetString("UndockButtonTooltip", resourceCulture);
            }
        }
        
        public static string UnicastDisplayName {
            get {
                return ResourceManager.GetString("UnicastDisplayName", resourceCulture);
            }
        }
        
        public static string UnicastLabel {
            get {
                return ResourceManager.GetString("UnicastLabel", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string UnknownConnectionFailedMessage {
            get {
                return ResourceManager.GetString("UnknownConnectionFailedMessage", resourceCulture);
            }
        }
        
        public static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
    }
}
