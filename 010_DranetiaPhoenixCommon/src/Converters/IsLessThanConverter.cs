/*
 * Compares a numeric value with the converter parameter and reports whether it is smaller. The
 * result is a bool, or, when the target type is Visibility, Visible or IsHiddenVisibility.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Converters
{
    public class IsLessThanConverter : IValueConverter
    {
        /// <summary>
        /// Used when the value is not less than the parameter. It is Collapsed unless set; setting
        /// Hidden keeps the element's layout space.
        /// </summary>
        public Visibility IsHiddenVisibility { get; set; } = Visibility.Collapsed;

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                double group = System.Convert.ToDouble(value);
                double itemsPerGroup = System.Convert.ToDouble(parameter);

                bool lessThan = group < itemsPerGroup;
                return targetType == typeof (Visibility) ? lessThan ? Visibility.Visible : IsHiddenVisibility : (object) lessThan;
            }
            catch (Exception exception)
            {
                // If either conversion throws, for example on a non-numeric string, the exception
                // is logged and plain false is returned whatever the target type.
                Log.DebugException(exception);
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
