/*
 * Builds a readable caption for a duration given in whole minutes, choosing minutes, hours or days
 * by size. Each caption text is a settable property that defaults to a PhoenixStrings resource, so
 * XAML can change the wording for each use.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Resources;

namespace Dranetia.Phoenix.Common.Converters
{
    public class MinutesToCaptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int is handled; any other type leaves the target unchanged. Zero or a
            // negative number shows ZeroString.
            if (!(value is int)) return Binding.DoNothing;

            var minutes = (int)value;

            if (minutes <= 0) return ZeroString;

            var minutesTimeSpan = TimeSpan.FromMinutes(minutes);

            // Under 60 minutes the caption uses minutes, under 1440 it uses hours, and anything
            // larger uses days. TotalHours and TotalDays are fractional, so 90 passes 1.5 to
            // HoursFormatString and 2880 passes 2 to DaysFormatString.
            if (minutesTimeSpan.TotalMinutes < 60)
            {
                if (minutesTimeSpan.TotalMinutes == 1) return OneMinuteString;

                return string.Format(MinutesFormatString, minutesTimeSpan.TotalMinutes);
            }
            else if (minutesTimeSpan.TotalHours < 24)
            {
                if (minutesTimeSpan.TotalHours == 1) return OneHourString;

                return string.Format(HoursFormatString, minutesTimeSpan.TotalHours);
            }

            // Exactly 1440 minutes gives OneDayString. Values such as 2000 pass a fractional day
            // count to DaysFormatString.
            if (minutesTimeSpan.TotalDays == 1) return OneDayString;

            return string.Format(DaysFormatString, minutesTimeSpan.TotalDays);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

        public string ZeroString { get; set; } = PhoenixStrings.MinutesToCaptionNeverText;

        public string OneMinuteString { get; set; } = PhoenixStrings.MinutesToCaption1MinuteText;

        public string MinutesFormatString { get; set; } = PhoenixStrings.MinutesToCaptionMinutesFormatText;

        public string OneHourString { get; set; } = PhoenixStrings.MinutesToCaption1HourText;

        public string HoursFormatString { get; set; } = PhoenixStrings.MinutesToCaptionHoursFormatText;

        public string OneDayString { get; set; } = PhoenixStrings.MinutesToCaption24HoursText;

        public string DaysFormatString { get; set; } = PhoenixStrings.MinutesToCaptionDaysFormatText;
    }
}
