/*
 * Turns a day-name string into the matching localized caption from PhoenixStrings to use as a time
 * table row header. The conversion runs one way only.
 */
using Dranetia.Phoenix.Common.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Components.TimeTableControl
{
    public class DayOfWeekToTimeTableRowHeaderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not strings return null.
            if (value is string dayOfWeek)
            {
                // Enum.Parse is case sensitive and throws on an unknown name. A numeric string
                // also parses, so "1" gives Monday, while "8" gives an undefined value that drops
                // through to the null result.
                var day = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), value.ToString());
                switch (day)
                {
                    case DayOfWeek.Sunday:
                        return PhoenixStrings.DayOfWeekSundayCaption;
                    case DayOfWeek.Monday:
                        return PhoenixStrings.DayOfWeekMondayCaption;
                    case DayOfWeek.Tuesday:
                        return PhoenixStrings.DayOfWeekTuesdayCaption;
                    case DayOfWeek.Wednesday:
                        return PhoenixStrings.DayOfWeekWednesdayCaption;
                    case DayOfWeek.Thursday:
                        return PhoenixStrings.DayOfWeekThursdayCaption;
                    case DayOfWeek.Friday:
                        return PhoenixStrings.DayOfWeekFridayCaption;
                    case DayOfWeek.Saturday:
                        return PhoenixStrings.DayOfWeekSaturdayCaption;

                    default:
                        break;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws because headers are only ever converted from the value.
            throw new NotImplementedException();
        }
    }
}
