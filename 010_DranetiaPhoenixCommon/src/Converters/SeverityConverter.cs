using System;
using System.Globalization;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Flips a severity against 11 in both directions, so 1 becomes 10 and 10 becomes 1, and
    /// applying it twice restores the original.
    /// </summary>
    public class SeverityConverter : IValueConverter
    {
        const int MAXSEVERITY = 11;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A failed parse sets severity to 0, so unparsable input, null included, returns 0.
            if (int.TryParse(value?.ToString(), out severity))
            {
                return MAXSEVERITY - severity;
            }
            return severity;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (int.TryParse(value?.ToString(), out severity))
            {
                return MAXSEVERITY - severity;
            }
            return severity;
        }

        private int severity = 5;
    }
}
