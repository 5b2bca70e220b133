using System;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Resources;

namespace Dranetia.Phoenix.Common.Constants
{
    /// <summary>
    /// Converts a RecurrenceType to a string value
    /// </summary>
    public class RecurrenceToCaptionConverter : IValueConverter
    {
        /// <summary>
        /// Converts the <seealso cref="RecurrenceType"/> to a string caption
        /// </summary>
        /// <param name="value">object containing a <seealso cref="RecurrenceType"/></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>Returns a human readable version of the <seealso cref="RecurrenceType"/></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or any non-RecurrenceType value falls through and yields null.
            if (value is RecurrenceType recurrenceType)
            {
                // Only Hourly, Daily and Weekly have captions; any other member returns null, so a
                // new member shows blank until it is added here.
                switch (recurrenceType)
                {
                    case RecurrenceType.Hourly:
                        // Captions come from localized resources, so the text follows the UI
                        // culture rather than the culture argument.
                        return PhoenixStrings.RecurrenceHourlyLabel;
                    case RecurrenceType.Daily:
                        return PhoenixStrings.RecurrenceDailyLabel;
                    case RecurrenceType.Weekly:
                        return PhoenixStrings.RecurrenceWeeklyLabel;
                }
            }

            return null;
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
