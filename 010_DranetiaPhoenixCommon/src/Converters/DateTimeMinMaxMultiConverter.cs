/*
 * Reduces several bound values to their earliest or latest DateTime. A parameter of "min", in any
 * letter case, selects the earliest, and any other parameter selects the latest. Values that are
 * not DateTime are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public class DateTimeMinMaxMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string s = parameter as string;

            bool isMin = !string.IsNullOrEmpty(s) && string.Equals(s, @"min", StringComparison.CurrentCultureIgnoreCase);

            List<DateTime> dateTimes = new List<DateTime>(values.Length);
            foreach (object value in values)
            {
                if (value != null && value != Binding.DoNothing && value is DateTime)
                {
                    dateTimes.Add((DateTime)value);
                }
            }

            if (dateTimes.Count == 0)
            {
                // When no usable dates remain, the opposite extreme is returned: DateTime.MaxValue
                // when the minimum was asked for and DateTime.MinValue for the maximum.
                return isMin ? DateTime.MaxValue : DateTime.MinValue;
            }

            return isMin ? dateTimes.Min() : dateTimes.Max();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
