using System;
using System.Globalization;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// The product of all bound numbers, rounded to RoundToDecimalPlaces when it is set. A value
    /// that is not a number leaves the target unchanged.
    /// </summary>
    public class MultiplyConverter : IMultiValueConverter
    {
        public int? RoundToDecimalPlaces { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double product = 1;
            foreach (var value in values)
            {
                try
                {
                    product *= System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                    return Binding.DoNothing;
                }
            }

            return RoundToDecimalPlaces.HasValue ? Math.Round(product, RoundToDecimalPlaces.Value) : product;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
