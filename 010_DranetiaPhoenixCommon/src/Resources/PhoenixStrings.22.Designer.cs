namespace Dranetia.Phoenix.Common.Resources {
    using System;
    
    
    public partial class PhoenixStrings {

        /// <summary>
        ///   Looks up a localized string similar to Time Range:.
        /// </summary>
        public static string TimeRangeLabel {
            get {
                return ResourceManager.GetString("TimeRangeLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time Remaining:.
        /// </summary>
        public static string TimeRemainingLabel {
            get {
                return ResourceManager.GetString("TimeRemainingLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time:.
        /// </summary>
        public static string TimesLabel {
            get {
                return ResourceManager.GetString("TimesLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}h.
        /// </summary>
        public static string TimeSpanHoursLabel {
            get {
                return ResourceManager.GetString("TimeSpanHoursLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}h {1}m.
        /// </summary>
        public static string TimeSpanHoursMinutesLabel {
            get {
                return ResourceManager.GetString("TimeSpanHoursMinutesLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}h {1}m {2}s.
        /// </summary>
        public static string TimeSpanHoursMinutesSecondsLabel {
            get {
                return ResourceManager.GetString("TimeSpanHoursMinutesSecondsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}h {2}s.
        /// </summary>
        public static string TimeSpanHoursSecondsLabel {
            get {
                return ResourceManager.GetString("TimeSpanHoursSecondsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}m.
        /// </summary>
        public static string TimeSpanMinuteLabel {
            get {
                return ResourceManager.GetString("TimeSpanMinuteLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}m.
        /// </summary>
        public static string TimeSpanMinutesLabel {
            get {
                return ResourceManager.GetString("TimeSpanMinutesLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}m {2}s.
        /// </summary>
        public static string TimeSpanMinutesSecondsLabel {
            get {
                return ResourceManager.GetString("TimeSpanMinutesSecondsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}s.
        /// </summary>
        public static string TimeSpanSecondsLabel {
            get {
                return ResourceManager.GetString("TimeSpanSecondsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The clock of {0} is {1} seconds different from the {2} clock. The systems will not work properly until this issue is corrected.
        ///You should check the time of the {0} and the {2} and correct any errors..
        /// </summary>
        public static string TimeSyncErrorMSAText {
            get {
                return ResourceManager.GetString("TimeSyncErrorMSAText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The clock of {0} is {1} seconds different from the {2} clock. The systems will not work properly until this issue is corrected.
        ///You should check the time of both the {0} and the {2} and correct any errors..
        /// </summary>
        public static string TimeSyncErrorSSAText {
            get {
                return ResourceManager.GetString("TimeSyncErrorSSAText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time Sync Error.
        /// </summary>
        public static string TimeSyncErrorTitle {
            get {
                return ResourceManager.GetString("TimeSyncErrorTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Systems.
        /// </summary>
        public static string TimeSyncSystemsText {
            get {
                return ResourceManager.GetString("TimeSyncSystemsText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A Time Table can be used by only one stream at a time, but can have multiple associations..
        /// </summary>
        public static string TimeTableAssociationMessage {
            get {
                return ResourceManager.GetString("TimeTableAssociationMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hours.
        /// </summary>
        public static string TimeTableUnitHoursCaption {
            get {
                return ResourceManager.GetString("TimeTableUnitHoursCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 15 Minutes.
        /// </summary>
        public static string TimeTableUnitMinutes15Caption {
            get {
                return ResourceManager.GetString("TimeTableUnitMinutes15Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 30 Minutes.
        /// </summary>
        public static string TimeTableUnitMinutes30Caption {
            get {
                return ResourceManager.GetString("TimeTableUnitMinutes30Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Abidjan.
        /// </summary>
        public static string TimeZoneAfricaAbidjan {
            get {
                return ResourceManager.GetString("TimeZoneAfricaAbidjan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accra.
        /// </summary>
        public static string TimeZoneAfricaAccra {
            get {
                return ResourceManager.GetString("TimeZoneAfricaAccra", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Addis Ababa.
        /// </summary>
        public static string TimeZoneAfricaAddisAbaba {
            get {
                return ResourceManager.GetString("TimeZoneAfricaAddisAbaba", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Algiers.
        /// </summary>
        public static string TimeZoneAfricaAlgiers {
            get {
                return ResourceManager.GetString("TimeZoneAfricaAlgiers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Asmara.
        /// </summary>
        public static string TimeZoneAfricaAsmara {
            get {
                return ResourceManager.GetString("TimeZoneAfricaAsmara", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bamako.
        /// </summary>
        public static string TimeZoneAfricaBamako {
            get {
                return ResourceManager.GetString("TimeZoneAfricaBamako", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bangui.
        /// </summary>
        public static string TimeZoneAfricaBangui {
            get {
                return ResourceManager.GetString("TimeZoneAfricaBangui", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Banjul.
        /// </summary>
        public static string TimeZoneAfricaBanjul {
            get {
                return ResourceManager.GetString("TimeZoneAfricaBanjul", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bissau.
        /// </summary>
        public static string TimeZoneAfricaBissau {
            get {
                return ResourceManager.GetString("TimeZoneAfricaBissau", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Blantyre.
        /// </summary>
        public static string TimeZoneAfricaBlantyre {
            get {
                return ResourceManager.GetString("TimeZoneAfricaBlantyre", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Brazzaville.
        /// </summary>
        public static string TimeZoneAfricaBrazzaville {
            get {
                return ResourceManager.GetString("TimeZoneAfricaBrazzaville", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bujumbura.
        /// </summary>
        public static string TimeZoneAfricaBujumbura {
            get {
                return ResourceManager.GetString("TimeZoneAfricaBujumbura", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cairo.
        /// </summary>
        public static string TimeZoneAfricaCairo {
            get {
                return ResourceManager.GetString("TimeZoneAfricaCairo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Casablanca.
        /// </summary>
        public static string TimeZoneAfricaCasablanca {
            get {
                return ResourceManager.GetString("TimeZoneAfricaCasablanca", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ceuta.
        /// </summary>
        public static string TimeZoneAfricaCeuta {
            get {
                return ResourceManager.GetString("TimeZoneAfricaCeuta", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Conakry.
        /// </summary>
        public static string TimeZoneAfricaConakry {
            get {
                return ResourceManager.GetString("TimeZoneAfricaConakry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dakar.
        /// </summary>
        public static string TimeZoneAfricaDakar {
            get {
                return ResourceManager.GetString("TimeZoneAfricaDakar", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dar es Salaam.
        /// </summary>
        public static string TimeZoneAfricaDarEsSalaam {
            get {
                return ResourceManager.GetString("TimeZoneAfricaDarEsSalaam", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Djibouti.
        /// </summary>
        public static string TimeZoneAfricaDjibouti {
            get {
                return ResourceManager.GetString("TimeZoneAfricaDjibouti", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Douala.
        /// </summary>
        public static string TimeZoneAfricaDouala {
            get {
                return ResourceManager.GetString("TimeZoneAfricaDouala", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to El Aaiun.
        /// </summary>
        public static string TimeZoneAfricaElAaiun {
            get {
                return ResourceManager.GetString("TimeZoneAfricaElAaiun", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Freetown.
        /// </summary>
        public static string TimeZoneAfricaFreetown {
            get {
                return ResourceManager.GetString("TimeZoneAfricaFreetown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Gaborone.
        /// </summary>
        public static string TimeZoneAfricaGaborone {
            get {
                return ResourceManager.GetString("TimeZoneAfricaGaborone", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Harare.
        /// </summary>
        public static string TimeZoneAfricaHarare {
            get {
                return ResourceManager.GetString("TimeZoneAfricaHarare", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Johannesburg.
        /// </summary>
        public static string TimeZoneAfricaJohannesburg {
            get {
                return ResourceManager.GetString("TimeZoneAfricaJohannesburg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Juba.
        /// </summary>
        public static string TimeZoneAfricaJuba {
            get {
                return ResourceManager.GetString("TimeZoneAfricaJuba", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kampala.
        /// </summary>
        public static string TimeZoneAfricaKampala {
            get {
                return ResourceManager.GetString("TimeZoneAfricaKampala", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Khartoum.
        /// </summary>
        public static string TimeZoneAfricaKhartoum {
            get {
                return ResourceManager.GetString("TimeZoneAfricaKhartoum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kigali.
        /// </summary>
        public static string TimeZoneAfricaKigali {
            get {
                return ResourceManager.GetString("TimeZoneAfricaKigali", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kinshasa.
        /// </summary>
        public static string TimeZoneAfricaKinshasa {
            get {
                return ResourceManager.GetString("TimeZoneAfricaKinshasa", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lagos.
        /// </summary>
        public static string TimeZoneAfricaLagos {
            get {
                return ResourceManager.GetString("TimeZoneAfricaLagos", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Libreville.
        /// </summary>
        public static string TimeZoneAfricaLibreville {
            get {
                return ResourceManager.GetString("TimeZoneAfricaLibreville", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lome.
        /// </summary>
        public static string TimeZoneAfricaLome {
            get {
                return ResourceManager.GetString("TimeZoneAfricaLome", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Luanda.
        /// </summary>
        public static string TimeZoneAfricaLuanda {
            get {
                return ResourceManager.GetString("TimeZoneAfricaLuanda", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lubumbashi.
        /// </summary>
        public static string TimeZoneAfricaLubumbashi {
            get {
                return ResourceManager.GetString("TimeZoneAfricaLubumbashi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lusaka.
        /// </summary>
        public static string TimeZoneAfricaLusaka {
            get {
                return ResourceManager.GetString("TimeZoneAfricaLusaka", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Malabo.
        /// </summary>
        public static string TimeZoneAfricaMalabo {
            get {
                return ResourceManager.GetString("TimeZoneAfricaMalabo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maputo.
        /// </summary>
        public static string TimeZoneAfricaMaputo {
            get {
                return ResourceManager.GetString("TimeZoneAfricaMaputo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maseru.
        /// </summary>
        public static string TimeZoneAfricaMaseru {
            get {
                return ResourceManager.GetString("TimeZoneAfricaMaseru", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mogadishu.
        /// </summary>
        public static string TimeZoneAfricaMogadishu {
            get {
                return ResourceManager.GetString("TimeZoneAfricaMogadishu", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monrovia.
        /// </summary>
        public static string TimeZoneAfricaMonrovia {
            get {
                return ResourceManager.GetString("TimeZoneAfricaMonrovia", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nairobi.
        /// </summary>
        public static string TimeZoneAfricaNairobi {
            get {
                return ResourceManager.GetString("TimeZoneAfricaNairobi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ndjamena.
        /// </summary>
        public static string TimeZoneAfricaNdjamena {
            get {
                return ResourceManager.GetString("TimeZoneAfricaNdjamena", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Niamey.
        /// </summary>
        public static string TimeZoneAfricaNiamey {
            get {
                return ResourceManager.GetString("TimeZoneAfricaNiamey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nouakchott.
        /// </summary>
        public static string TimeZoneAfricaNouakchott {
            get {
                return ResourceManager.GetString("TimeZoneAfricaNouakchott", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ouagadougou.
        /// </summary>
        public static string TimeZoneAfricaOuagadougou {
            get {
                return ResourceManager.GetString("TimeZoneAfricaOuagadougou", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Porto-Novo.
        /// </summary>
        public static string TimeZoneAfricaPortoMinusnovo {
            get {
                return ResourceManager.GetString("TimeZoneAfricaPortoMinusnovo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sao Tome.
        /// </summary>
        public static string TimeZoneAfricaSaoTome {
            get {
                return ResourceManager.GetString("TimeZoneAfricaSaoTome", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tripoli.
        /// </summary>
        public static string TimeZoneAfricaTripoli {
            get {
                return ResourceManager.GetString("TimeZoneAfricaTripoli", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tunis.
        /// </summary>
        public static string TimeZoneAfricaTunis {
            get {
                return ResourceManager.GetString("TimeZoneAfricaTunis", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Windhoek.
        /// </summary>
        public static string TimeZoneAfricaWindhoek {
            get {
                return ResourceManager.GetString("TimeZoneAfricaWindhoek", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adak.
        /// </summary>
        public static string TimeZoneAmericaAdak {
            get {
                return ResourceManager.GetString("TimeZoneAmericaAdak", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Anchorage.
        /// </summary>
        public static string TimeZoneAmericaAnchorage {
            get {
                return ResourceManager.GetString("TimeZoneAmericaAnchorage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Anguilla.
        /// </summary>
        public static string TimeZoneAmericaAnguilla {
            get {
                return ResourceManager.GetString("TimeZoneAmericaAnguilla", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Antigua.
        /// </summary>
        public static string TimeZoneAmericaAntigua {
            get {
                return ResourceManager.GetString("TimeZoneAmericaAntigua", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Araguaina.
        /// </summary>
        public static string TimeZoneAmericaAraguaina {
            get {
                return ResourceManager.GetString("TimeZoneAmericaAraguaina", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Buenos Aires.
        /// </summary>
        public static string TimeZoneAmericaArgentinaBuenosAires {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaBuenosAires", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Catamarca.
        /// </summary>
        public static string TimeZoneAmericaArgentinaCatamarca {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaCatamarca", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cordoba.
        /// </summary>
        public static string TimeZoneAmericaArgentinaCordoba {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaCordoba", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Jujuy.
        /// </summary>
        public static string TimeZoneAmericaArgentinaJujuy {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaJujuy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to La Rioja.
        /// </summary>
        public static string TimeZoneAmericaArgentinaLaRioja {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaLaRioja", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mendoza.
        /// </summary>
        public static string TimeZoneAmericaArgentinaMendoza {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaMendoza", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rio Gallegos.
        /// </summary>
        public static string TimeZoneAmericaArgentinaRioGallegos {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaRioGallegos", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Salta.
        /// </summary>
        public static string TimeZoneAmericaArgentinaSalta {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaSalta", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to San Juan.
        /// </summary>
        public static string TimeZoneAmericaArgentinaSanJuan {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaSanJuan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to San Luis.
        /// </summary>
        public static string TimeZoneAmericaArgentinaSanLuis {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaSanLuis", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tucuman.
        /// </summary>
        public static string TimeZoneAmericaArgentinaTucuman {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaTucuman", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ushuaia.
        /// </summary>
        public static string TimeZoneAmericaArgentinaUshuaia {
            get {
                return ResourceManager.GetString("TimeZoneAmericaArgentinaUshuaia", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aruba.
        /// </summary>
        public static string TimeZoneAmericaAruba {
            get {
                return ResourceManager.GetString("TimeZoneAmericaAruba", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Asuncion.
        /// </summary>
        public static string TimeZoneAmericaAsuncion {
            get {
                return ResourceManager.GetString("TimeZoneAmericaAsuncion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Atikokan.
        /// </summary>
        public static string TimeZoneAmericaAtikokan {
            get {
                return ResourceManager.GetString("TimeZoneAmericaAtikokan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bahia.
        /// </summary>
        public static string TimeZoneAmericaBahia {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBahia", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bahia Banderas.
        /// </summary>
        public static string TimeZoneAmericaBahiaBanderas {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBahiaBanderas", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Barbados.
        /// </summary>
        public static string TimeZoneAmericaBarbados {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBarbados", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Belem.
        /// </summary>
        public static string TimeZoneAmericaBelem {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBelem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Belize.
        /// </summary>
        public static string TimeZoneAmericaBelize {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBelize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Blanc-Sablon.
        /// </summary>
        public static string TimeZoneAmericaBlancMinussablon {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBlancMinussablon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Boa Vista.
        /// </summary>
        public static string TimeZoneAmericaBoaVista {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBoaVista", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bogota.
        /// </summary>
        public static string TimeZoneAmericaBogota {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBogota", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Boise.
        /// </summary>
        public static string TimeZoneAmericaBoise {
            get {
                return ResourceManager.GetString("TimeZoneAmericaBoise", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cambridge Bay.
        /// </summary>
        public static string TimeZoneAmericaCambridgeBay {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCambridgeBay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Campo Grande.
        /// </summary>
        public static string TimeZoneAmericaCampoGrande {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCampoGrande", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancun.
        /// </summary>
        public static string TimeZoneAmericaCancun {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCancun", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Caracas.
        /// </summary>
        public static string TimeZoneAmericaCaracas {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCaracas", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cayenne.
        /// </summary>
        public static string TimeZoneAmericaCayenne {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCayenne", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cayman.
        /// </summary>
        public static string TimeZoneAmericaCayman {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCayman", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chicago.
        /// </summary>
        public static string TimeZoneAmericaChicago {
            get {
                return ResourceManager.GetString("TimeZoneAmericaChicago", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chihuahua.
        /// </summary>
        public static string TimeZoneAmericaChihuahua {
            get {
                return ResourceManager.GetString("TimeZoneAmericaChihuahua", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Costa Rica.
        /// </summary>
        public static string TimeZoneAmericaCostaRica {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCostaRica", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Creston.
        /// </summary>
        public static string TimeZoneAmericaCreston {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCreston", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cuiaba.
        /// </summary>
        public static string TimeZoneAmericaCuiaba {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCuiaba", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curacao.
        /// </summary>
        public static string TimeZoneAmericaCuracao {
            get {
                return ResourceManager.GetString("TimeZoneAmericaCuracao", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Danmarkshavn.
        /// </summary>
        public static string TimeZoneAmericaDanmarkshavn {
            get {
                return ResourceManager.GetString("TimeZoneAmericaDanmarkshavn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dawson.
        /// </summary>
        public static string TimeZoneAmericaDawson {
            get {
                return ResourceManager.GetString("TimeZoneAmericaDawson", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dawson Creek.
        /// </summary>
        public static string TimeZoneAmericaDawsonCreek {
            get {
                return ResourceManager.GetString("TimeZoneAmericaDawsonCreek", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Denver.
        /// </summary>
        public static string TimeZoneAmericaDenver {
            get {
                return ResourceManager.GetString("TimeZoneAmericaDenver", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Detroit.
        /// </summary>
        public static string TimeZoneAmericaDetroit {
            get {
                return ResourceManager.GetString("TimeZoneAmericaDetroit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dominica.
        /// </summary>
        public static string TimeZoneAmericaDominica {
            get {
                return ResourceManager.GetString("TimeZoneAmericaDominica", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edmonton.
        /// </summary>
        public static string TimeZoneAmericaEdmonton {
            get {
                return ResourceManager.GetString("TimeZoneAmericaEdmonton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Eirunepe.
        /// </summary>
        public static string TimeZoneAmericaEirunepe {
            get {
                return ResourceManager.GetString("TimeZoneAmericaEirunepe", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to El Salvador.
        /// </summary>
        public static string TimeZoneAmericaElSalvador {
            get {
                return ResourceManager.GetString("TimeZoneAmericaElSalvador", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fortaleza.
        /// </summary>
        public static string TimeZoneAmericaFortaleza {
            get {
                return ResourceManager.GetString("TimeZoneAmericaFortaleza", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Glace Bay.
        /// </summary>
        public static string TimeZoneAmericaGlaceBay {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGlaceBay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Godthab.
        /// </summary>
        public static string TimeZoneAmericaGodthab {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGodthab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Goose Bay.
        /// </summary>
        public static string TimeZoneAmericaGooseBay {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGooseBay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Grand Turk.
        /// </summary>
        public static string TimeZoneAmericaGrandTurk {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGrandTurk", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Grenada.
        /// </summary>
        public static string TimeZoneAmericaGrenada {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGrenada", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Guadeloupe.
        /// </summary>
        public static string TimeZoneAmericaGuadeloupe {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGuadeloupe", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Guatemala.
        /// </summary>
        public static string TimeZoneAmericaGuatemala {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGuatemala", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Guayaquil.
        /// </summary>
        public static string TimeZoneAmericaGuayaquil {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGuayaquil", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Guyana.
        /// </summary>
        public static string TimeZoneAmericaGuyana {
            get {
                return ResourceManager.GetString("TimeZoneAmericaGuyana", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Halifax.
        /// </summary>
        public static string TimeZoneAmericaHalifax {
            get {
                return ResourceManager.GetString("TimeZoneAmericaHalifax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Havana.
        /// </summary>
        public static string TimeZoneAmericaHavana {
            get {
                return ResourceManager.GetString("TimeZoneAmericaHavana", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hermosillo.
        /// </summary>
        public static string TimeZoneAmericaHermosillo {
            get {
                return ResourceManager.GetString("TimeZoneAmericaHermosillo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Indianapolis.
        /// </summary>
        public static string TimeZoneAmericaIndianaIndianapolis {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIndianaIndianapolis", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Knox.
        /// </summary>
        public static string TimeZoneAmericaIndianaKnox {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIndianaKnox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Marengo.
        /// </summary>
        public static string TimeZoneAmericaIndianaMarengo {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIndianaMarengo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Petersburg.
        /// </summary>
        public static string TimeZoneAmericaIndianaPetersburg {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIndianaPetersburg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tell City.
        /// </summary>
        public static string TimeZoneAmericaIndianaTellCity {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIndianaTellCity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Vevay.
        /// </summary>
        public static string TimeZoneAmericaIndianaVevay {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIndianaVevay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Vincennes.
        /// </summary>
        public static string TimeZoneAmericaIndianaVincennes {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIndianaVincennes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Winamac.
        /// </summary>
        public static string TimeZoneAmericaIndianaWinamac {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIndianaWinamac", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inuvik.
        /// </summary>
        public static string TimeZoneAmericaInuvik {
            get {
                return ResourceManager.GetString("TimeZoneAmericaInuvik", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Iqaluit.
        /// </summary>
        public static string TimeZoneAmericaIqaluit {
            get {
                return ResourceManager.GetString("TimeZoneAmericaIqaluit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Jamaica.
        /// </summary>
        public static string TimeZoneAmericaJamaica {
            get {
                return ResourceManager.GetString("TimeZoneAmericaJamaica", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Juneau.
        /// </summary>
        public static string TimeZoneAmericaJuneau {
            get {
                return ResourceManager.GetString("TimeZoneAmericaJuneau", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Louisville.
        /// </summary>
        public static string TimeZoneAmericaKentuckyLouisville {
            get {
                return ResourceManager.GetString("TimeZoneAmericaKentuckyLouisville", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monticello.
        /// </summary>
        public static string TimeZoneAmericaKentuckyMonticello {
            get {
                return ResourceManager.GetString("TimeZoneAmericaKentuckyMonticello", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kralendijk.
        /// </summary>
        public static string TimeZoneAmericaKralendijk {
            get {
                return ResourceManager.GetString("TimeZoneAmericaKralendijk", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to La Paz.
        /// </summary>
        public static string TimeZoneAmericaLaPaz {
            get {
                return ResourceManager.GetString("TimeZoneAmericaLaPaz", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lima.
        /// </summary>
        public static string TimeZoneAmericaLima {
            get {
                return ResourceManager.GetString("TimeZoneAmericaLima", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Los Angeles.
        /// </summary>
        public static string TimeZoneAmericaLosAngeles {
            get {
                return ResourceManager.GetString("TimeZoneAmericaLosAngeles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lower Princes.
        /// </summary>
        public static string TimeZoneAmericaLowerPrinces {
            get {
                return ResourceManager.GetString("TimeZoneAmericaLowerPrinces", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maceio.
        /// </summary>
        public static string TimeZoneAmericaMaceio {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMaceio", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Managua.
        /// </summary>
        public static string TimeZoneAmericaManagua {
            get {
                return ResourceManager.GetString("TimeZoneAmericaManagua", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manaus.
        /// </summary>
        public static string TimeZoneAmericaManaus {
            get {
                return ResourceManager.GetString("TimeZoneAmericaManaus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Marigot.
        /// </summary>
        public static string TimeZoneAmericaMarigot {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMarigot", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Martinique.
        /// </summary>
        public static string TimeZoneAmericaMartinique {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMartinique", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Matamoros.
        /// </summary>
        public static string TimeZoneAmericaMatamoros {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMatamoros", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mazatlan.
        /// </summary>
        public static string TimeZoneAmericaMazatlan {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMazatlan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Menominee.
        /// </summary>
        public static string TimeZoneAmericaMenominee {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMenominee", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Merida.
        /// </summary>
        public static string TimeZoneAmericaMerida {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMerida", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Metlakatla.
        /// </summary>
        public static string TimeZoneAmericaMetlakatla {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMetlakatla", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mexico City.
        /// </summary>
        public static string TimeZoneAmericaMexicoCity {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMexicoCity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Miquelon.
        /// </summary>
        public static string TimeZoneAmericaMiquelon {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMiquelon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Moncton.
        /// </summary>
        public static string TimeZoneAmericaMoncton {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMoncton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monterrey.
        /// </summary>
        public static string TimeZoneAmericaMonterrey {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMonterrey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Montevideo.
        /// </summary>
        public static string TimeZoneAmericaMontevideo {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMontevideo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Montreal.
        /// </summary>
        public static string TimeZoneAmericaMontreal {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMontreal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Montserrat.
        /// </summary>
        public static string TimeZoneAmericaMontserrat {
            get {
                return ResourceManager.GetString("TimeZoneAmericaMontserrat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nassau.
        /// </summary>
        public static string TimeZoneAmericaNassau {
            get {
                return ResourceManager.GetString("TimeZoneAmericaNassau", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New York.
        /// </summary>
        public static string TimeZoneAmericaNewYork {
            get {
                return ResourceManager.GetString("TimeZoneAmericaNewYork", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nipigon.
        /// </summary>
        public static string TimeZoneAmericaNipigon {
            get {
                return ResourceManager.GetString("TimeZoneAmericaNipigon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nome.
        /// </summary>
        public static string TimeZoneAmericaNome {
            get {
                return ResourceManager.GetString("TimeZoneAmericaNome", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Noronha.
        /// </summary>
        public static string TimeZoneAmericaNoronha {
            get {
                return ResourceManager.GetString("TimeZoneAmericaNoronha", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Beulah.
        /// </summary>
        public static string TimeZoneAmericaNorthDakotaBeulah {
            get {
                return ResourceManager.GetString("TimeZoneAmericaNorthDakotaBeulah", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Center.
        /// </summary>
        public static string TimeZoneAmericaNorthDakotaCenter {
            get {
                return ResourceManager.GetString("TimeZoneAmericaNorthDakotaCenter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Salem.
        /// </summary>
        public static string TimeZoneAmericaNorthDakotaNewSalem {
            get {
                return ResourceManager.GetString("TimeZoneAmericaNorthDakotaNewSalem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ojinaga.
        /// </summary>
        public static string TimeZoneAmericaOjinaga {
            get {
                return ResourceManager.GetString("TimeZoneAmericaOjinaga", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Panama.
        /// </summary>
        public static string TimeZoneAmericaPanama {
            get {
                return ResourceManager.GetString("TimeZoneAmericaPanama", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pangnirtung.
        /// </summary>
        public static string TimeZoneAmericaPangnirtung {
            get {
                return ResourceManager.GetString("TimeZoneAmericaPangnirtung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Paramaribo.
        /// </summary>
        public static string TimeZoneAmericaParamaribo {
            get {
                return ResourceManager.GetString("TimeZoneAmericaParamaribo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Phoenix.
        /// </summary>
        public static string TimeZoneAmericaPhoenix {
            get {
                return ResourceManager.GetString("TimeZoneAmericaPhoenix", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Port-au-Prince.
        /// </summary>
        public static string TimeZoneAmericaPortMinusauMinusprince {
            get {
                return ResourceManager.GetString("TimeZoneAmericaPortMinusauMinusprince", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Port of Spain.
        /// </summary>
        public static string TimeZoneAmericaPortOfSpain {
            get {
                return ResourceManager.GetString("TimeZoneAmericaPortOfSpain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Porto Velho.
        /// </summary>
        public static string TimeZoneAmericaPortoVelho {
            get {
                return ResourceManager.GetString("TimeZoneAmericaPortoVelho", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Puerto Rico.
        /// </summary>
        public static string TimeZoneAmericaPuertoRico {
            get {
                return ResourceManager.GetString("TimeZoneAmericaPuertoRico", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rainy River.
        /// </summary>
        public static string TimeZoneAmericaRainyRiver {
            get {
                return ResourceManager.GetString("TimeZoneAmericaRainyRiver", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rankin Inlet.
        /// </summary>
        public static string TimeZoneAmericaRankinInlet {
            get {
                return ResourceManager.GetString("TimeZoneAmericaRankinInlet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recife.
        /// </summary>
        public static string TimeZoneAmericaRecife {
            get {
                return ResourceManager.GetString("TimeZoneAmericaRecife", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Regina.
        /// </summary>
        public static string TimeZoneAmericaRegina {
            get {
                return ResourceManager.GetString("TimeZoneAmericaRegina", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Resolute.
        /// </summary>
        public static string TimeZoneAmericaResolute {
            get {
                return ResourceManager.GetString("TimeZoneAmericaResolute", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rio Branco.
        /// </summary>
        public static string TimeZoneAmericaRioBranco {
            get {
                return ResourceManager.GetString("TimeZoneAmericaRioBranco", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Santa Isabel.
        /// </summary>
        public static string TimeZoneAmericaSantaIsabel {
            get {
                return ResourceManager.GetString("TimeZoneAmericaSantaIsabel", resourceCulture);
            }
        }
    }
}
