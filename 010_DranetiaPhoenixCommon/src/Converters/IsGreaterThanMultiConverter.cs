/*
 * Returns whether more of the bound values are true than the count given in the converter
 * parameter.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public class IsGreaterThanMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var count = ParseParameter(parameter);

            // OfType drops non-bool values such as UnsetValue or null, and a null array counts as
            // zero trues. With parameter 2, the values true, true, false give false, while three
            // trues give true.
            var conditions = values != null ? values.OfType<bool>() : null;

            if (conditions == null)
            {
                conditions = Enumerable.Empty<bool>();
            }

            return conditions.Count(v => v) > count;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Parses the parameter's string form as a ushort. Null, negative or non-numeric input
        /// falls back to 0, so then any single true value is enough.
        /// </summary>
        private ushort ParseParameter(object parameter)
        {
            ushort count = 0;
            ushort view;

            if (parameter != null && ushort.TryParse(parameter.ToString(), out view))
            {
                count = view;
            }

            return count;
        }
    }
}
