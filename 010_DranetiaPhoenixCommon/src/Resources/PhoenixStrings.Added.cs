namespace Dranetia.Phoenix.Common.Resources {
    /// <summary>
    /// Strings that the code reads but that none of the generated slices declared; their
    /// values are in PhoenixStrings.resx like all the others.
    /// </summary>
    public partial class PhoenixStrings {
        /// <summary>
        ///   Looks up a localized string similar to The LDAP server is unavailable..
        /// </summary>
        public static string LdapUnavailableMessage => ResourceManager.GetString("LdapUnavailableMessage", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to MGW_SUP_Description.
        /// </summary>
        public static string MGW_SUP_Description => ResourceManager.GetString("MGW_SUP_Description", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to MGW_SVR_Description.
        /// </summary>
        public static string MGW_SVR_Description => ResourceManager.GetString("MGW_SVR_Description", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to MGW_SW_Description.
        /// </summary>
        public static string MGW_SW_Description => ResourceManager.GetString("MGW_SW_Description", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to 1 hour.
        /// </summary>
        public static string MinutesToCaption1HourText => ResourceManager.GetString("MinutesToCaption1HourText", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to 1 minute.
        /// </summary>
        public static string MinutesToCaption1MinuteText => ResourceManager.GetString("MinutesToCaption1MinuteText", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to 24 hours.
        /// </summary>
        public static string MinutesToCaption24HoursText => ResourceManager.GetString("MinutesToCaption24HoursText", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to {0} days.
        /// </summary>
        public static string MinutesToCaptionDaysFormatText => ResourceManager.GetString("MinutesToCaptionDaysFormatText", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to {0} hours.
        /// </summary>
        public static string MinutesToCaptionHoursFormatText => ResourceManager.GetString("MinutesToCaptionHoursFormatText", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to {0} minutes.
        /// </summary>
        public static string MinutesToCaptionMinutesFormatText => ResourceManager.GetString("MinutesToCaptionMinutesFormatText", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Never.
        /// </summary>
        public static string MinutesToCaptionNeverText => ResourceManager.GetString("MinutesToCaptionNeverText", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save Filter.
        /// </summary>
        public static string SaveFilter => ResourceManager.GetString("SaveFilter", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1} tag, {2} state).
        /// </summary>
        public static string SavedFilterNameLongTemplate_Tag_State => ResourceManager.GetString("SavedFilterNameLongTemplate_Tag_State", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1} tag, {2} states).
        /// </summary>
        public static string SavedFilterNameLongTemplate_Tag_States => ResourceManager.GetString("SavedFilterNameLongTemplate_Tag_States", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1} tags, {2} state).
        /// </summary>
        public static string SavedFilterNameLongTemplate_Tags_State => ResourceManager.GetString("SavedFilterNameLongTemplate_Tags_State", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1} tags, {2} states).
        /// </summary>
        public static string SavedFilterNameLongTemplate_Tags_States => ResourceManager.GetString("SavedFilterNameLongTemplate_Tags_States", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string SavedFilterNameShortTemplate => ResourceManager.GetString("SavedFilterNameShortTemplate", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Saved Filters.
        /// </summary>
        public static string SavedFilters => ResourceManager.GetString("SavedFilters", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to All Categories.
        /// </summary>
        public static string SelectEventWindow_AllCategories => ResourceManager.GetString("SelectEventWindow_AllCategories", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to The API version of the system is not supported..
        /// </summary>
        public static string SerenityAPIVersionNotSupportedErrorMessage => ResourceManager.GetString("SerenityAPIVersionNotSupportedErrorMessage", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Could not communicate with the system..
        /// </summary>
        public static string SerenityCommunicationErrorMessage => ResourceManager.GetString("SerenityCommunicationErrorMessage", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Your password has expired..
        /// </summary>
        public static string SerenityExpiredPasswordErrorMessage => ResourceManager.GetString("SerenityExpiredPasswordErrorMessage", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to A license is required for this operation..
        /// </summary>
        public static string SerenityLicenseRequiredErrorMessage => ResourceManager.GetString("SerenityLicenseRequiredErrorMessage", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to VX_SKU_ZENRIRIA_Description.
        /// </summary>
        public static string VX_SKU_ZENRIRIA_Description => ResourceManager.GetString("VX_SKU_ZENRIRIA_Description", resourceCulture);
    }
}
