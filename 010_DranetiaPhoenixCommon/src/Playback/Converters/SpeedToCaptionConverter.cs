/*
 * Turns a playback speed, bound as a double, into a caption such as "2X", "1/4X" or "-0.3X".
 * Setting PositiveOnly drops the sign before formatting. Converting a caption back to a speed is
 * not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Playback.Converters
{
    public class SpeedToCaptionConverter : IValueConverter
    {
        public bool PositiveOnly { get; set; }

        public SpeedToCaptionConverter()
        {
            PositiveOnly = false;
        }

        public SpeedToCaptionConverter(bool positiveOnly)
        {
            PositiveOnly = positiveOnly;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed double, or this cast throws.
            double speed = (double)value;
            double abs = Math.Abs(speed);
            if (PositiveOnly)
            {
                speed = abs;
            }

            // Speeds of magnitude 1 or more are rounded to a whole number, so 1.6 becomes "2X".
            if (speed >= 1 || speed <= -1)
            {
                return string.Format("{0:0}X", speed);
            }
            else if (speed < 0)
            {
                // Only exact eighths, quarters and halves get fraction captions. Other speeds show
                // one to three decimals, so -0.3 gives "-0.3X" and 0 gives "0.0X".
                if (abs == 0.125) return "-1/8X";
                if (abs == 0.25) return "-1/4X";
                if (abs == 0.5) return "-1/2X";
                return string.Format("{0:0.0##}X", speed);
            }
            else
            {
                if (abs == 0.125) return "1/8X";
                if (abs == 0.25) return "1/4X";
                if (abs == 0.5) return "1/2X";
                return string.Format("{0:0.0##}X", speed);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
