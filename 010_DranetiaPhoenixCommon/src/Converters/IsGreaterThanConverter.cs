using System;
using System.Globalization;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// True when the bound number is greater than the number given as the converter parameter.
    /// </summary>
    public class IsGreaterThanConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return System.Convert.ToDouble(value, CultureInfo.InvariantCulture) > System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
            }
            catch (Exception exception)
            {
                Log.DebugException(exception);
            }

            // A value or parameter that is not a number counts as not greater.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
