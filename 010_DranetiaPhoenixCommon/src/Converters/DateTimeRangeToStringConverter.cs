/*
 * Formats a DateTimeRangeNullable as a local-time range string for display. Convert picks a layout
 * based on which ends are present and whether both fall on the same local day. It builds each part
 * with GetDateTimeString, which adds the date in front of GetTimeString's output.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Converters
{
    public class DateTimeRangeToStringConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var dateTimeRange = value as DateTimeRangeNullable;

            if (dateTimeRange == null)
            {
                return string.Empty;
            }
            // Only values whose Kind is Utc are kept, and they are converted to local time. A
            // Local or Unspecified Start becomes null here and is treated as missing below.
            DateTime? start = dateTimeRange.Start != null && dateTimeRange.Start.Value.Kind == DateTimeKind.Utc
                    ? dateTimeRange.Start.Value.ToLocalTime()
                    : (DateTime?)null;
            DateTime? end = dateTimeRange.End != null && dateTimeRange.End.Value.Kind == DateTimeKind.Utc
                    ? dateTimeRange.End.Value.ToLocalTime()
                    : (DateTime?)null;
            string returnValue;
            if (start == null && end == null)
            {
                returnValue = string.Empty;
            }
            else if (start == null)
            {
                // With no start, the result begins with " - " and then the end; a missing end
                // below gives the start followed by a trailing " - ".
                returnValue = " - " + GetDateTimeString(end.Value);
            }
            else if (end == null)
            {
                returnValue = GetDateTimeString(start.Value) + " - ";
            }
            else if (start.Value.Date == end.Value.Date)
            {
                // When both ends fall on the same local day, the date is written once and followed
                // by both times, as in "date 9:05:00 am - 5:30:00 pm".
                returnValue = String.Format("{0} {1} - {2}", start.Value.Date.ToShortDateString(), GetTimeString(start.Value), GetTimeString(end.Value));
            }
            else
            {
                returnValue = GetDateTimeString(start.Value) + " - " + GetDateTimeString(end.Value);
            }

            return returnValue;
        }

        private static string GetTimeString(DateTime dateTime)
        {
            // h:mm:ss is a 12-hour clock with no leading zero on the hour. The AM/PM designator
            // comes from the current culture and is lowercased.
            return String.Format("{0:h:mm:ss} {1}", dateTime, dateTime.ToString("tt").ToLower());
        }

        private static string GetDateTimeString(DateTime dateTime)
        {
            return dateTime.ToShortDateString() + " " + GetTimeString(dateTime);
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
