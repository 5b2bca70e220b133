/*
 * Reads the inherited multi-value result as a boolean through Convert.ToBoolean and maps true to
 * Visible and anything else to Collapsed, so a false result frees the element's layout space.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Dranetia.Phoenix.Common.Converters
{
    public class BooleanToVisibilityMultiConverter : BooleanMultiConverter
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool isVisible = System.Convert.ToBoolean(base.Convert(values, targetType, parameter, culture));

            return isVisible ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
