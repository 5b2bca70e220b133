/*
 * Picks one of two strings in a multi-binding: values[0] is read as a boolean, and the result is
 * values[1] when it is true and values[2] when it is false. Any failure is logged and returns
 * Binding.DoNothing, so the target keeps its current text.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Converters
{
    public class BoolToStringMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Will happen if underlying property has NO setter defined
                if (values[0] == DependencyProperty.UnsetValue)
                {
                    return Binding.DoNothing;
                }

                // Convert.ToBoolean accepts "True"/"False" strings and numbers (nonzero is true).
                // Unconvertible input, or fewer than three values, throws and lands in the catch.
                bool value = System.Convert.ToBoolean(values[0]);
                string trueString = System.Convert.ToString(values[1]);
                string falseString = System.Convert.ToString(values[2]);

                return (value) ? trueString : falseString;
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);

                return Binding.DoNothing;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
