using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Same as MultiplyConverter with the exception that the "Multiplier" value is static.
    /// </summary>
    public class MultiplyStaticConverter : IValueConverter
    {
        /// <summary>
        /// The shared instance is static, so RoundToDecimalPlaces set on any one
        /// MultiplyStaticConverter applies to every instance in the process.
        /// </summary>
        private static readonly MultiplyConverter _multiplyConverter = new MultiplyConverter();

        /// <summary>
        /// Number to be multiplied to provided value in Convert()
        /// </summary>
        public double Multiplier { get; set; }

        /// <summary>
        /// If set; rounds resulting values in Convert()
        /// </summary>
        public int? RoundToDecimalPlaces
        {
            get { return _multiplyConverter.RoundToDecimalPlaces; }
            set { _multiplyConverter.RoundToDecimalPlaces = value; }
        }

        /// <summary>
        /// Converts provided value by multiplying it with "Multiplier" value.
        /// If conversion cannot be performed (e.g. if provided value is not convertible to double), then "DoNothing" is returned.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is only test-converted here so that a value that cannot become a double
            // leaves the target unchanged instead of reaching the shared converter.
            try
            {
                System.Convert.ToDouble(value);
            }
            catch
            {
                return Binding.DoNothing;
            }

            // Multiplier is passed as the second bound value, matching the two-value input of
            // MultiplyConverter.
            object[] values = { value, Multiplier };
            return _multiplyConverter.Convert(values, targetType, parameter, culture);
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
