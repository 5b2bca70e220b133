using System;
using System.Globalization;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Values are laid out as switch value, then case/result pairs, then a default, so the count is
    /// always even and at least four.
    /// </summary>
    public class CaseStatementMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// Acts like a Switch /Case statement.The first item is the value being tested against.Each set of 2 items consists of a statement and the value to return if that statement is true.The last item is the value to return if no other statements are true.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 4)
            {
                throw new ArgumentException("The must be at least 4 values.");
            }
            if (!values.Length.IsEvenNumber())
            {
                throw new ArgumentException(
                    "values must contain an even number of items with the first being the switch value and the last being the case default value.");
            }
            var switchValue = values[0];
            var defaultValue = values[values.Length - 1];

            var counter = 1;
            // Both indices advance by two per pass, walking the pairs between the first and last
            // items; the loop stops before the default because its index would pair past the end.
            for (int statementIndex = counter++, valueIndex = counter++; valueIndex < values.Length; statementIndex = counter++, valueIndex = counter++)
            {
                var currentCase = values[statementIndex];
                var returnValue = values[valueIndex];
                // The first matching case wins, so later duplicates of a case never return.
                if (Equals(switchValue, currentCase))
                {
                    return returnValue;
                }
            }
            return defaultValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
