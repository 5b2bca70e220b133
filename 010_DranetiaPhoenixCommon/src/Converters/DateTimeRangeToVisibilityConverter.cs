/*
 * Shows an element only when both bound dates are set and neither falls on DateTime.MinValue's
 * day. Every other case gets the hidden result from BoolToVisibilityConverter given false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public class DateTimeRangeToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values must hold at least two items. The as DateTime? cast gives null for null,
            // UnsetValue or any non-DateTime value, and those all take the hidden path.
            var start = values[0] as DateTime?;
            var end = values[1] as DateTime?;

            if (!start.HasValue || !end.HasValue)
            {
                return new BoolToVisibilityConverter().Convert(false, targetType, parameter, culture);
            }

            if (start.HasValue && start.Value.Date != DateTime.MinValue.Date
               && end.HasValue && end.Value.Date != DateTime.MinValue.Date)
            {
                return Visibility.Visible;
            }

            return new BoolToVisibilityConverter().Convert(false, targetType, parameter, culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
