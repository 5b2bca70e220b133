/*
 * Turns sort-direction and sort-field values from a combo box into localized captions from
 * PhoenixStrings. The mapping is one-way only.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Dranetia.Phoenix.Common.Resources;

    public class ComboBoxValueToCaptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null becomes an empty string and falls to the default caption. Matching is exact and
            // case-sensitive, so "needs attention" without the capitals would show the unknown
            // caption.
            switch (value?.ToString() ?? string.Empty)
            {
                case "Ascending":
                    return PhoenixStrings.SortAscendingText;
                case "Descending":
                    return PhoenixStrings.SortDescendingText;
                case "FriendlySeverity":
                    return PhoenixStrings.SortBySeverityText;
                case "FriendlyTime":
                    return PhoenixStrings.SortByTimeText;
                // This key contains a space, unlike the property-style names above it.
                case "Needs Attention":
                    return PhoenixStrings.SortByNeedsAttentionText;
                default:
                    return PhoenixStrings.SortByUnknownText;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
