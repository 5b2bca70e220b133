/*
 * Formats a playback position as a local short date and long time for a scrubber tooltip;
 * converting back throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Playback.Converters
{
    public class PlaybackScrubberTooltipValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-DateTime values are converted to Int64 and read as UTC ticks, which are
            // 100-nanosecond units since 0001-01-01.
            var utcValue = value is DateTime ? (DateTime)value : new DateTime(System.Convert.ToInt64(value), DateTimeKind.Utc);
            var localValue = utcValue.ToLocalTime();
            return localValue.ToShortDateString() + " " + localValue.ToLongTimeString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
