/*
 * Picks the culture the application localizes into. The current culture is first applied as the
 * WPF element language, then narrowed to one of a fixed set of supported cultures. SetCulture does
 * both steps and logs the result, while GetLocalizationCulture is the pure mapping step and can be
 * called on its own.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Windows
{
    public class CultureSelector
    {
        /// <summary>
        /// Maps a two-letter language code to the one full culture used for it, so regional
        /// variants collapse onto it; pt-PT, for instance, resolves to pt-BR.
        /// </summary>
        public static Dictionary<String, String> LanguagesMappings { get; } = 
            new Dictionary<String, String> { 
                { "ar", "ar-SA" },
                { "de", "de-DE" },
                { "es", "es-ES" },
                { "en", "en-US" },
                { "fr", "fr-FR" },
                { "it", "it-IT" },
                { "ja", "ja-JP" },
                { "ko", "ko-KR" },
                { "tr", "tr-TR" },
                { "pt", "pt-BR" },
                { "pl", "pl-PL" },
                { "zh", "zh-CN" },
                { "ru", "ru-RU" }, 
                { "hu", "hu-HU" }, 
                { "cs", "cs-CZ" }, 
                { "hr", "hr-HR" }, 
                { "ro", "ro-RO" }, 
                { "bg", "bg-BG" }, 
                { "uk", "uk-UA" } };

        /// <summary>
        /// Entries here redirect one two-letter code to another before the LanguagesMappings
        /// lookup; with no entries, every code passes through unchanged.
        /// </summary>
        public static Dictionary<String, String> ToOtherLanguageMappings { get; } = new Dictionary<String, String>
        {
        };

        public CultureInfo SetCulture()
        {
            var locale = CultureInfo.CurrentCulture;

            // Ensure the Language property is correctly set so that menus are flipped properly in Right-To-Left cultures.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(locale.IetfLanguageTag)));

            var localizationCulture = GetLocalizationCulture(locale);
            Log.InfoFormat1("Setting culture to {0}", localizationCulture.DisplayName);
            return localizationCulture;
        }

        public CultureInfo GetLocalizationCulture(CultureInfo cultureInfo)
        {
            var cultureName = cultureInfo.ToString();
            if (LanguagesMappings.Values.Contains(cultureName))
            {
                return cultureInfo;
            }

            // A culture outside the supported set falls back by language: de-AT gives de and then
            // de-DE, while a language with no entry, such as nl-NL, is returned unchanged.
            var cultureCode = cultureInfo.TwoLetterISOLanguageName;
            string otherCultureCode;
            if (ToOtherLanguageMappings.TryGetValue(cultureCode, out otherCultureCode))
            {
                cultureCode = otherCultureCode;
            }

            string languageCode;
            if (LanguagesMappings.TryGetValue(cultureCode, out languageCode))
            {
                return new CultureInfo(languageCode);
            }
            return cultureInfo;
        }
    }
}
