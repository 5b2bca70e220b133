using System;
using System.Globalization;
using System.Windows;

namespace Dranetia.Phoenix.Common.Converters
{
   /// <summary>
   /// Turns the base greater-than result, requested as a bool, into Visible when true and Collapsed
   /// when false.
   /// </summary>
   public class IsGreaterThanToVisibilityConverter : IsGreaterThanConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)base.Convert(value, typeof(bool), parameter, culture) ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
