/*
 * Maps an event's acknowledgement state string to a display brush. ack_needed is red, acked and
 * auto_acked share the green brush, and silenced is blue. Null or any other string gives the grey
 * DefaultBrush. The brushes are public fields, so callers can swap the colours.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    public class AckStateToBrushConverter : IValueConverter
    {
        public Brush DefaultBrush = new SolidColorBrush(Color.FromRgb(150, 150, 150));
        public Brush AckNeededBrush = new SolidColorBrush(Color.FromRgb(187, 51, 51));
        public Brush AckedBrush = new SolidColorBrush(Color.FromRgb(98, 140, 56));
        public Brush SilencedBrush = new SolidColorBrush(Color.FromRgb(0, 98, 156));

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // The match uses the value's ToString, so enums or other objects whose text equals
                // a state name also map. The comparison is case-sensitive.
                switch (value.ToString())
                {
                    case "ack_needed":
                        return AckNeededBrush;

                    case "acked":
                        return AckedBrush;

                    case "auto_acked":
                        return AckedBrush;

                    case "silenced":
                        return SilencedBrush;

                    default:
                        return DefaultBrush;
                }
            }

            return DefaultBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
