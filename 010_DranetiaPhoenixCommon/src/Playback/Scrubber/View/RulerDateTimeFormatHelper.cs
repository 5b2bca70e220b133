using System.Globalization;
using System.Text.RegularExpressions;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    /// <summary>
    /// The formats of the scrubber ruler's tick labels, taken from the current culture: the time of
    /// ordinary ticks, the date of midnight ticks, and month labels when zoomed out.
    /// </summary>
    public class RulerDateTimeFormatHelper
    {
        public RulerDateTimeFormatHelper()
        {
            var format = CultureInfo.CurrentCulture.DateTimeFormat;
            var is24Hours = !format.ShortTimePattern.Contains("t");

            ShortTimePattern = format.ShortTimePattern;
            YearMonthPattern = format.YearMonthPattern;
            ShortYearMonthPattern = ShortenMonth(format.YearMonthPattern);
            ShortMonthDayPatternMidnightTicks = ShortenMonth(format.MonthDayPattern);
            LongDateTimeFormatMidnightTicks = format.ShortDatePattern;
            LongTimeFormatWithSecondsCommonTicks = format.LongTimePattern;
            // Ordinary ticks leave out the AM/PM designator ("h:mm"), hour ticks the minutes ("h tt"),
            // except on a 24-hour clock, where the hour alone would not read as a time.
            ShortTimeMinuteFormatCommonTicks = WithoutDesignator(format.ShortTimePattern);
            ShortTimeFormatWithSecondsCommonTicks = WithoutDesignator(format.LongTimePattern);
            ShortTimeHourFormatScrubber = is24Hours ? format.ShortTimePattern : Regex.Replace(format.ShortTimePattern, @"[:.]mm", string.Empty);
        }

        public string ShortTimePattern { get; }

        public string YearMonthPattern { get; }

        public string ShortYearMonthPattern { get; }

        public string ShortMonthDayPatternMidnightTicks { get; }

        public string LongDateTimeFormatMidnightTicks { get; }

        public string LongTimeFormatWithSecondsCommonTicks { get; }

        public string ShortTimeMinuteFormatCommonTicks { get; }

        public string ShortTimeFormatWithSecondsCommonTicks { get; }

        public string ShortTimeHourFormatScrubber { get; }

        private static string ShortenMonth(string pattern) => pattern.Replace("MMMM", "MMM");

        private static string WithoutDesignator(string pattern) => Regex.Replace(pattern, @"\s*tt?\s*", string.Empty);
    }
}
