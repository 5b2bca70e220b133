/*
 * Holds a single time table cell's day-of-week string, its minute count and its TimeTableUnit; all
 * three can still be changed after construction.
 */
using System;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Components.TimeTableControl
{
    public class TimeTableCellModel
    {
        public TimeTableCellModel(string dayOfWeek, int totalMinutes, TimeTableUnit timeUnit)
        {
            this.DayOfWeek = dayOfWeek;
            this.TotalMinutes = totalMinutes;
            this.TimeUnit = timeUnit;
        }

        public int TotalMinutes { get; set; }
        public string DayOfWeek { get; set; }
        public TimeTableUnit TimeUnit { get; set; }
    }
}
