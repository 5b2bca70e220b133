using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
namespace Dranetia.Phoenix.Common.Converters {
    /// <summary>
    /// Multi converter to return the width value given height value and percentage value ie.
    /// Value1 = a width value for a calculating a percentage
    /// Value2 = percentage to apply
    /// Value3 = a width value to add to the output of the percentage
    /// Output = (Value1 * Value2) + Value3 where Value3 is optional.
    /// </summary>
    public class PercentageToWidthConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts the values.
        /// </summary>
        /// <param name="value">An array of values to convert</param>
        /// <param name="targetType">The target type of the data</param>
        /// <param name="parameter">Additional parameter to use. Currently unused</param>
        /// <param name="culture">The culture to use in converter.</param>
        /// <returns>a double value that represents the width portion of a size based on the height * the</returns>
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            // The third value is optional and is added after scaling, for example 200 * 0.5 + 10 =
            // 110.
            double valueAddon = 0;
            if (value.Length >= 3 && value[2] != DependencyProperty.UnsetValue) 
            {
                valueAddon = System.Convert.ToDouble(value[2]);
            }

            // An unset percentage, usually because its binding has not resolved yet, gives 0
            // before any other value is used.
            if (value[1] == DependencyProperty.UnsetValue)
            {
                return 0;
            }

            // The first value is multiplied only when it is boxed as double, float or int. A null first
            // value throws here, and any other type takes the other branch.
            Type firstType = value[0].GetType();
            if (typeof(double) == firstType || typeof(float) == firstType || typeof(int) == firstType)
            {
                return System.Convert.ToDouble(value[0]) * System.Convert.ToDouble(value[1]) + valueAddon;
            }
            else
            {
                // When the first value is not a double, float or int, the percentage is multiplied by 0.1
                // instead: 0.5 with an addon of 10 gives 10.05.
                return (0.1 * System.Convert.ToDouble(value[1])) + valueAddon;
            }           
        }

        /// <summary>
        /// Not implemented for PercentageToWidthConverter.
        /// </summary>
        /// <param name="value">Not Applicable</param>
        /// <param name="targetTypes">Not Applicable</param>
        /// <param name="parameter">Not Applicable</param>
        /// <param name="culture">Not Applicable</param>
        /// <returns>Not Applicable</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
