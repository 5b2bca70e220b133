/*
 * Shows a TimeZoneInfo as its current name plus its UTC offset, both evaluated at the local time
 * of each conversion. GetTimeZoneString takes the instant as a parameter, so a caller can format
 * the zone for any moment.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public class TimeZoneToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null throws instead of producing text, while UnsetValue gives an empty string. Any
            // other value that is not a TimeZoneInfo fails the cast below.
            if (value == null)
                throw new ArgumentNullException("value");

            if (value == DependencyProperty.UnsetValue)
                return string.Empty;

            var tz = (TimeZoneInfo) value;

            DateTime now = DateTime.Now;
            return GetTimeZoneString(tz, now);
        }

        public string GetTimeZoneString(TimeZoneInfo timeZone, DateTime now)
        {
            TimeSpan diff = timeZone.GetUtcOffset(now);

            int hours = Math.Abs(diff.Hours);
            int minutes = Math.Abs(diff.Minutes);

            // The sign comes from the whole offset, while hours and minutes are taken as absolute
            // values, so -3:30 prints as "-3:30".
            var sign = diff < TimeSpan.Zero ? "-" : "+";
            // The daylight name is used when now falls in the zone's daylight saving period.
            var name = timeZone.IsDaylightSavingTime(now) ? timeZone.DaylightName : timeZone.StandardName;

            // An offset of +5:45 gives "Name (UTC+5:45)". Whole-hour offsets omit the minutes, for
            // example "Name (UTC-5)".
            if (minutes != 0)
                return string.Format("{0} (UTC{1}{2}:{3})", name, sign, hours, minutes);

            return string.Format("{0} (UTC{1}{2})", name, sign, hours);
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
