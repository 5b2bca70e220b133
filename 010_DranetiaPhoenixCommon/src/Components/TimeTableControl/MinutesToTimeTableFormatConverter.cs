/*
 * Builds an hour label for a time table from a minute count and a TimeTableFormat, and returns
 * text only on whole hours so all other slots stay blank.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Components.TimeTableControl
{
    public class MinutesToTimeTableFormatConverter : IMultiValueConverter
    {
        /// <summary>
        /// Midnight and noon as minutes since the start of the day; in 12-hour format only these
        /// two hours carry an AM/PM mark.
        /// </summary>
        private const int TOTAL_MINUTES_12AM = 0;
        private const int TOTAL_MINUTES_12PM = 720;
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2)
            {
                return string.Empty;
            }

            if (values[0] == DependencyProperty.UnsetValue
                || values[0] == null
                || values[1] == DependencyProperty.UnsetValue
                || values[1] == null)
            {
                return string.Empty;
            }

            // A value that does not parse gives 0, which is shown as midnight.
            int.TryParse(values[0].ToString(),out var totalMinutes);

            var timeSpan = TimeSpan.FromMinutes(totalMinutes);
            // The cast throws if the second value is not a TimeTableFormat.
            var format = (TimeTableFormat)values[1];

            var hourFormat = string.Empty;
            switch (format)
            {
                case TimeTableFormat.HOUR_24:
                    hourFormat = "HH";
                    break;
                case TimeTableFormat.HOUR_12:
                    // The "t" specifier writes the first letter of the invariant AM/PM designator,
                    // so 0 gives "12A" and 720 gives "12P", while 780 gives "01".
                    if (timeSpan.TotalMinutes == TOTAL_MINUTES_12AM
                        || timeSpan.TotalMinutes == TOTAL_MINUTES_12PM)
                    {
                        hourFormat = "hht"; //shows AM/PM at 12H
                    }
                    else
                    {
                        hourFormat = "hh";
                    }
                
                    break;
                default:
                    break;
            }

            
            // Only whole hours get a label: 780 gives "13" in 24-hour format, while 90 gives an
            // empty string. Counts past a day wrap around, so 1500 gives "01".
            if (timeSpan.Minutes == 0)
            {
                var dt = new DateTime(timeSpan.Ticks);
                return dt.ToString(hourFormat, CultureInfo.InvariantCulture).ToString();
            }

            return string.Empty;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
