/*
 * Maps a collection's Count to Visible or Collapsed by comparing it with a number given in
 * ConverterParameter as an operator, a space and a number. Null, non-collection input and a
 * missing parameter all give Collapsed.
 */
using System;
using System.Collections;
using System.Windows;

namespace EvviNo.Converters
{
    internal class CountToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility retVal = Visibility.Collapsed;
            if (value == null)
            {
                return retVal;
            }

            ICollection collection = value as ICollection;
            if (collection == null)
            {
                return retVal;
            }

            if (parameter != null)
            {
                // Split() with no arguments splits on whitespace. For example, "> 2" becomes ">"
                // and "2", so a Count of 3 gives Visible and a Count of 2 stays Collapsed. An
                // operator other than =, > or < leaves the result Collapsed.
                var args = parameter.ToString().Split();

                //EX:To display text only when the count is 0, the convertor parameter should be set to "= 0".
                if (args[0] == "=" && collection.Count == int.Parse(args[1]))
                {
                    retVal = Visibility.Visible;
                }

                if (args[0] == ">" && collection.Count > int.Parse(args[1]))
                {
                    retVal = Visibility.Visible;
                }

                if (args[0] == "<" && collection.Count < int.Parse(args[1]))
                {
                    retVal = Visibility.Visible;
                }
            }
            return retVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
            throw new NotImplementedException();
    }
}
