/*
 * Formats the time between two bound DateTime values, with the end first and the start second, as
 * text through TimeSpanToStringConverter.TimeSpanToString. With three values, the third chooses
 * the expanded format. With two values, the expanded format is always used. Any other input shape
 * throws NotImplementedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public class DurationToStringConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length == 3)
            {
                if (values[0] is DateTime && values[1] is DateTime)
                {
                    DateTime endTime = (DateTime)values[0];
                    DateTime startTime = (DateTime)values[1];
                    // This cast throws if the third value is not a boxed bool, for example when it
                    // is null or UnsetValue.
                    bool expanded = (bool)values[2];

                    TimeSpan remaining = endTime - startTime;
                    // A negative span is clamped to zero. For example, an end of 10:00 and a start
                    // of 10:05 would give minus five minutes, which is shown as zero instead.
                    if (remaining.Ticks < 0)
                        remaining = TimeSpan.FromTicks(0);

                    return TimeSpanToStringConverter.TimeSpanToString(remaining, false, expanded);
                }
            }

            if (values.Length == 2)
            {
                if (values[0] is DateTime && values[1] is DateTime)
                {
                    DateTime endTime = (DateTime)values[0];
                    DateTime startTime = (DateTime)values[1];

                    TimeSpan remaining = endTime - startTime;
                    if (remaining.Ticks < 0)
                        remaining = TimeSpan.FromTicks(0);

                    return TimeSpanToStringConverter.TimeSpanToString(remaining, false, true);
                }
            }

            throw new NotImplementedException();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
