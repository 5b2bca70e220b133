using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// True when every bound value is true; a value that is not a bool (for example an unset
    /// binding) counts as false.
    /// </summary>
    public class BooleanMultiConverter : IMultiValueConverter
    {
        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values != null && values.All(v => v is bool b && b);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
