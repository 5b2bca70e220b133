/*
 * Maps a system type code to a localized caption. The full name and the short code of each edition
 * select the same label, and "cam" and "unlicensed" have labels of their own. Convert passes the
 * value's string form to the static GetCaption, which can also be called without a converter
 * instance.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Resources;

namespace Dranetia.Phoenix.Common.Converters
{
    public class SystemTypeToCaptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetCaption(value?.ToString());
        }

        public static string GetCaption(string systemType)
        {
            // These comparisons are ordinal and case-sensitive, so "enterprise" or "Ent" fall
            // through; only the "unlicensed" check below ignores case.
            if (string.Equals(systemType, "Enterprise") || string.Equals(systemType, "ent"))
            {
                return PhoenixStrings.EnterpriseLabel;
            }

            if (string.Equals(systemType, "Professional") || string.Equals(systemType, "pro"))
            {
                return PhoenixStrings.ProfessionalLabel;
            }

            if (string.Equals(systemType, "Ultimate") || string.Equals(systemType, "ult"))
            {
                return PhoenixStrings.UltimateLabel;
            }

            if (string.Equals(systemType, "cam"))
            {
                return PhoenixStrings.CameraLabel;
            }



            if (string.Equals(systemType, "unlicensed", StringComparison.CurrentCultureIgnoreCase))
            {
                return PhoenixStrings.UnlicensedLabel;
            }

            // Unknown codes, null included, give an empty string rather than the raw input.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
