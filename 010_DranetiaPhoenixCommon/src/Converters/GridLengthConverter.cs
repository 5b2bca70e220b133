/*
 * Converts between a double and a pixel GridLength so that sizes such as row heights can be bound
 * to plain numbers.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public class GridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return new GridLength();
            }

            // Any value that is not a boxed double, for example a boxed int, makes this unboxing
            // cast throw.
            double val = (double)value;

            return new GridLength(val);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double? ret = null;

            if (value == null)
            {
                return ret;
            }

            // Only the numeric Value comes back, so the unit type is dropped. A Star or Auto
            // length returns a bare number.
            ret = ((GridLength)value).Value;

            return ret;
        }
    }
}
