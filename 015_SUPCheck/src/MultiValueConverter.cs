using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace SUPCheck
{
    /// <summary>
    /// Hands the values of a MultiBinding on as one object[], so the login command gets the window
    /// and the password box together.
    /// </summary>
    public class MultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.ToArray();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
