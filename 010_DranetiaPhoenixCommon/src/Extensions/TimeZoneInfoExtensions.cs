/*
 * Finds the local time zone's daylight-saving transitions inside a range by turning each
 * applicable adjustment rule's start and end pattern into a concrete date for every year the range
 * spans. TransitionTimeToDateTime does that conversion for one year, handling both fixed dates and
 * floating weekday rules.
 */
using Dranetia.Phoenix.Common.Logging;
using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Extensions
{
    public class TimeZoneInfoExtensions
    {
        public static List<DateTimeOffset> GetDaylightSavingsTransitionsInRange(DateTimeOffset startOffset, DateTimeOffset endOffset)
        {
            // Ticks is the clock time, so offsets are dropped and the bounds are compared as
            // wall-clock values against rule-local transition times.
            var startRange = new DateTime(startOffset.Ticks);
            var endRange = new DateTime(endOffset.Ticks);
            var daytimes = new List<DateTimeOffset>();

            if (endRange < startRange)
            {
                throw new ArgumentException("endRange must follow startRange");
            }
            try
            {
                foreach (var rule in TimeZoneInfo.Local.GetAdjustmentRules())
                {
                    // Only a rule whose validity covers the whole range contributes; a range
                    // crossing a rule boundary gets nothing from either rule.
                    if (rule.DateStart <= startRange && rule.DateEnd >= endRange)
                    {
                        for (var year = startRange.Year; year <= endRange.Year; year++)
                        {
                            var daylightTransitionStart = TransitionTimeToDateTime(year, rule.DaylightTransitionStart);
                            var daylightTransitionEnd = TransitionTimeToDateTime(year, rule.DaylightTransitionEnd);

                            if (startRange <= daylightTransitionStart && daylightTransitionStart <= endRange) { daytimes.Add(daylightTransitionStart); }
                            if (startRange <= daylightTransitionEnd && daylightTransitionEnd <= endRange) { daytimes.Add(daylightTransitionEnd); }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged and whatever was collected so far is returned.
                Log.DebugException(exception);
            }
            return daytimes;
        }

        public static DateTime TransitionTimeToDateTime(int year, TimeZoneInfo.TransitionTime transitionTime)
        {
            DateTime value;
            DateTime timeOfDay = transitionTime.TimeOfDay;
            if (transitionTime.IsFixedDateRule)
            {
                int num = DateTime.DaysInMonth(year, transitionTime.Month);
                // The day is clamped to the month length, e.g. day 31 in April gives April 30.
                value = new DateTime(year, transitionTime.Month, (num < transitionTime.Day) ? num : transitionTime.Day, timeOfDay.Hour, timeOfDay.Minute, timeOfDay.Second, timeOfDay.Millisecond);
            }
            else
            {
                // Weeks 1 to 4 count forward from the 1st, e.g. second Sunday of March 2024: the
                // 1st is a Friday (5), 0-5=-5, +7 gives 2, +7 gives 9, so March 10.
                if (transitionTime.Week <= 4)
                {
                    value = new DateTime(year, transitionTime.Month, 1, timeOfDay.Hour, timeOfDay.Minute, timeOfDay.Second, timeOfDay.Millisecond);
                    int dayOfWeek = (int)value.DayOfWeek;
                    int num2 = (int)transitionTime.DayOfWeek - dayOfWeek;
                    if (num2 < 0)
                    {
                        num2 += 7;
                    }
                    num2 += 7 * (transitionTime.Week - 1);
                    if (num2 > 0)
                    {
                        value = value.AddDays(num2);
                    }
                }
                else
                {
                    // Week 5 means the last such weekday: start at the month's last day and step
                    // back, e.g. last Sunday of October 2024: the 31st is a Thursday (4), 4-0=4,
                    // so October 27.
                    int num3 = DateTime.DaysInMonth(year, transitionTime.Month);
                    value = new DateTime(year, transitionTime.Month, num3, timeOfDay.Hour, timeOfDay.Minute, timeOfDay.Second, timeOfDay.Millisecond);
                    int num4 = (int)value.DayOfWeek - (int)transitionTime.DayOfWeek;
                    if (num4 < 0)
                    {
                        num4 += 7;
                    }
                    if (num4 > 0)
                    {
                        value = value.AddDays(-num4);
                    }
                }
            }
            return value;
        }
    }
}
