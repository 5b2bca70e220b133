/*
 * Fixed numbers for the time table control: quarters per hour, minute step sizes for each unit,
 * per-quarter remainder values, and minutes per day.
 */
namespace Dranetia.Phoenix.Common.Components.TimeTableControl
{
    public static class TimeTableConstants
    {
        public const int QUARTER_COUNT_IN_A_HOUR = 4;
        public const int MINS_15_DIVISION_4_REMAINDER = 3;
        public const int MINS_30_DIVISION_4_REMAINDER = 2;
        public const int MINS_45_DIVISION_4_REMAINDER = 1;
        public const int MINS_60_DIVISION_4_REMAINDER = 0;
        public const int HOUR_INCREMENT = 60;
        public const int MINS_30_INCREMENT = 30;
        public const int MINS_15_INCREMENT = 15;
        /// <summary>
        /// 24 hours times 60 minutes gives 1440.
        /// </summary>
        public const int TOTAL_MINUTES_IN_A_DAY = 1440;
    }
}
