/*
 * Reports whether the third bound DateTime lies within the inclusive range set by the first two.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public class IsInDateRangeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any unset binding leaves the target unchanged. Otherwise all three values must be
            // DateTimes, or the casts below throw.
            var invalid = values.Any(v => v == DependencyProperty.UnsetValue);
            if (invalid)
            {
                return Binding.DoNothing;
            }

            // All three are converted to UTC so Local and Utc inputs compare on the same clock;
            // ToUniversalTime treats Unspecified values as local.
            var start = ((DateTime) values[0]).ToUniversalTime();
            var end = ((DateTime) values[1]).ToUniversalTime();
            var compareTo = ((DateTime) values[2]).ToUniversalTime();

            return compareTo >= start && compareTo <= end;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[] {false};
        }
    }
}
