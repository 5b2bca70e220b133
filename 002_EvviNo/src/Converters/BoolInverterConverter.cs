/*
 * Negates a bound bool. When a converter is passed as ConverterParameter, the negated value goes
 * through that converter instead of being returned directly, so one binding can invert and then
 * convert.
 */
using System.Windows;
using System.Windows.Data;

namespace EvviNo.Converters
{
    public class BoolInverterConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(parameter is IValueConverter))
            {
                //no converter to further parse the value.
                if (value is bool)
                {
                    return !((bool)value);
                }
                // A non-bool with no chained converter returns UnsetValue, which makes WPF use the
                // binding's fallback value.
                return DependencyProperty.UnsetValue;
            }
            else
            {
                IValueConverter importedConverter = (IValueConverter)parameter;

                if (value is bool)
                {
                    bool convertedValue = !((bool)value);

                    // The chained converter is called with a null parameter, so it cannot take its
                    // own ConverterParameter.
                    return importedConverter.Convert(convertedValue, targetType, null, culture);
                }
                else if (value == null)
                {
                    // Null input passes a new non-null object, while any non-bool value passes
                    // null, so the chained converter sees the nullness reversed.
                    return importedConverter.Convert(new object(), targetType, null, culture);
                }
                else
                {
                    return importedConverter.Convert(null, targetType, null, culture);
                }
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => null;
    }
}
