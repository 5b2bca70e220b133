/*
 * Converts a bound number to decimal, and back to int when the target writes. In either direction,
 * null and UnsetValue give UnsetValue, and so does a value that fails conversion after its
 * exception is logged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Converters
{
    public class IntegerToDecimalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null && value != DependencyProperty.UnsetValue)
                    return System.Convert.ToDecimal(value);
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Convert.ToInt32 rounds a fractional decimal to the nearest even integer, so 2.5m
                // becomes 2 and 3.5m becomes 4. Values outside int range throw OverflowException
                // and are logged.
                if (value != null && value != DependencyProperty.UnsetValue)
                    return System.Convert.ToInt32(value);
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
            }

            return DependencyProperty.UnsetValue;
        }
    }
}
