/*
 * Negates a boolean in both directions. Targets of type bool? are handled separately so that null
 * passes through as null instead of failing the cast.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Inverses the specified boolean value.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(bool))]
    public class InverseBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Inverses the specified boolean value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For any target other than bool?, value must be a boxed bool, and null or another
            // type makes this cast throw. For a bool? target, true becomes false and null stays
            // null.
            if (targetType != typeof (bool?))
                return !((bool) value);
            var val = (bool?) value;
            return val == null ? null : (bool?) !val;
        }

        /// <summary>
        /// Inverses the specified boolean value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof (bool?))
                return !(bool) value;
            var val = (bool?) value;
            return val == null ? null : (bool?) !val;
        }

        #endregion
    }
}
