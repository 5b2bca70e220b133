/*
 * Maps each TimeUnit to a settable object and back, so XAML can pair units with display items.
 * Convert returns the property that matches the unit. ConvertBack compares a value with the four
 * properties using Equals.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Constants;

namespace Dranetia.Phoenix.Common.Converters
{
    public class TimeUnitToObjectConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeUnit)
            {
                switch ((TimeUnit) value)
                {
                    case TimeUnit.SECONDS:
                        return SecondsValue;
                    case TimeUnit.MINUTES:
                        return MinutesValue;
                    case TimeUnit.HOURS:
                        return HoursValue;
                    case TimeUnit.DAYS:
                        return DaysValue;
                }
            }
            // Values that are not TimeUnit, and units with no case, leave the target unchanged.
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return Binding.DoNothing;
            }

            // The checks run in the order Seconds, Minutes, Hours, Days, so when two properties
            // hold equal values the earlier unit wins. Null or unmatched values leave the source
            // unchanged.
            if (value.Equals(SecondsValue))
            {
                return TimeUnit.SECONDS;
            }

            if (value.Equals(MinutesValue))
            {
                return TimeUnit.MINUTES;
            }

            if (value.Equals(HoursValue))
            {
                return TimeUnit.HOURS;
            }

            if (value.Equals(DaysValue))
            {
                return TimeUnit.DAYS;
            }

            return Binding.DoNothing;
        }

        /// <summary>
        /// Unset properties are null, so Convert returns null for that unit. ConvertBack never
        /// matches a null property, because null input returns early.
        /// </summary>
        public object SecondsValue { get; set; }

        public object MinutesValue { get; set; }

        public object HoursValue { get; set; }

        public object DaysValue { get; set; }
    }
}
