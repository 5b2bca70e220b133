/*
 * Turns a situation category, given as an enum value or its name, into localized display text from
 * PhoenixStrings. The value is turned into a string and parsed into SituationType ignoring case,
 * so "admin", "ADMIN" and the enum member itself all give the same label. Null or empty input
 * gives an empty string, and there is no reverse mapping.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Resources;

namespace Dranetia.Phoenix.Common.Converters
{
    public class SituationCategoryToDisplayStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {           
            if(value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return string.Empty;
            }

            // Enum.Parse throws ArgumentException for a name that is not a member. It also accepts
            // numeric strings, so "3" parses even when no member has that value.
            SituationType sitType = (SituationType)Enum.Parse(typeof(SituationType), value.ToString(), true);

            switch (sitType)
            {
                case SituationType.ADMIN:
                    return PhoenixStrings.SituationCategoryType_Admin;
                case SituationType.ANALYTIC:
                    return PhoenixStrings.SituationCategoryType_Analytic;
                case SituationType.CLIENT:
                    return PhoenixStrings.SituationCategoryType_Client;
                case SituationType.CUSTOM:
                    return PhoenixStrings.SituationCategoryType_Custom;
                case SituationType.EXTERNAL:
                    return PhoenixStrings.SituationCategoryType_External;
                case SituationType.HARDWARE:
                    return PhoenixStrings.SituationCategoryType_Hardware;
                case SituationType.SYSTEM:
                    return PhoenixStrings.SituationCategoryType_System;
                case SituationType.ALL:
                        return PhoenixStrings.AllFilterText;
                default:
                    // A member without a label here, or a number parsed above, is returned as the
                    // enum value itself, leaving the binding to show its ToString.
                    return sitType;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
