/*
 * Converts a bool to one of two values of any type. The values come either from the constructor,
 * so subclasses can fix them, or from the settable properties, so XAML can set them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Maps true to TrueValue and anything else to FalseValue; back, TrueValue gives true.
    /// </summary>
    public class BooleanConverter<T> : IValueConverter
    {
        public BooleanConverter()
        {
        }

        public BooleanConverter(T trueValue, T falseValue)
        {
            TrueValue = trueValue;
            FalseValue = falseValue;
        }

        public T TrueValue { get; set; }

        public T FalseValue { get; set; }

        /// <summary>
        /// Null, or any value that is not a bool, gives FalseValue.
        /// </summary>
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? TrueValue : FalseValue;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Uses T's default equality, so only a T equal to TrueValue gives true; FalseValue,
            // and any value that is not a T, give false.
            return value is T t && EqualityComparer<T>.Default.Equals(t, TrueValue);
        }
    }
}
