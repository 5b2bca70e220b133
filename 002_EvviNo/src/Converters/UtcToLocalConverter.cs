/*
 * Turns a bound UTC DateTime into local-time text, as a short date, a long time or a fixed
 * month-day-time pattern, chosen by the Date and Time flags set on the converter.
 */
using System;

namespace EvviNo.Converters
{
    internal class UtcToLocalConverter : System.Windows.Data.IValueConverter
    {
        public bool Time { get; set; }

        public bool Date { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string retval = string.Empty;
            // The value must be a DateTime. ToLocalTime leaves a value of Local kind unchanged and
            // treats an Unspecified kind as UTC.
            DateTime str = (DateTime)value;
            str = str.ToLocalTime();
            // Date is checked first, so setting both flags shows the date only. The "d" and "T"
            // formats follow the current culture, not the culture argument.
            if (Date)
            {
                retval = str.ToString("d");
            }
            else if (Time)
            {
                retval = str.ToString("T");
            }
            else
            {
                retval = str.ToString("MMM dd, HH:mm:ss");
            }

            return retval;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
            throw new NotImplementedException();
    }
}
