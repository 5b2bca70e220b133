/*
 * Converts between DateTime values and a text form ending in "Z", and maps the library's own
 * day-of-week enum to and from System.DayOfWeek and three-letter lowercase abbreviations. The two
 * enum switches are exact inverses of each other, and every mapping throws
 * ArgumentOutOfRangeException on a value it does not list.
 */
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Primitives;
using System;

namespace Dranetia.Serenity.Utils
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The "s" format gives date and time to whole seconds with no offset, so fractional
        /// seconds are dropped and "Z" is appended as is; the value's Kind is not checked, so a
        /// local time comes out labelled as UTC.
        /// </summary>
        public static string ToSerenityUTCString(this DateTime utc)
        {
            return utc.ToString("s") + "Z";
        }

        public static DateTime? FromSerenityUtcString(this string serenityDateTime)
        {
            // TryParse uses the current culture; a string with "Z" or an offset comes back as
            // local time, and one without comes back as Unspecified, which ToUniversalTime treats
            // as local. Null or unparseable input returns null after a debug log.
            if (DateTime.TryParse(serenityDateTime, out var parseResult))
            {
                return parseResult.ToUniversalTime();
            }

            Log.DebugFormat1("Failed to parse Serenity DateTime: {0}", serenityDateTime);
            return null;
        }

        public static DayOfWeek ToDayOfWeek(this SerDayOfWeek serDayOfWeek)
        {
            switch (serDayOfWeek)
            {
                case SerDayOfWeek.MONDAY:
                    return DayOfWeek.Monday;

                case SerDayOfWeek.TUESDAY:
                    return DayOfWeek.Tuesday;

                case SerDayOfWeek.WEDNESDAY:
                    return DayOfWeek.Wednesday;

                case SerDayOfWeek.THURSDAY:
                    return DayOfWeek.Thursday;

                case SerDayOfWeek.FRIDAY:
                    return DayOfWeek.Friday;

                case SerDayOfWeek.SATURDAY:
                    return DayOfWeek.Saturday;

                case SerDayOfWeek.SUNDAY:
                    return DayOfWeek.Sunday;

                default: throw new ArgumentOutOfRangeException();
            }
        }

        public static SerDayOfWeek ToSerDayOfWeek(this DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    return SerDayOfWeek.MONDAY;

                case DayOfWeek.Tuesday:
                    return SerDayOfWeek.TUESDAY;

                case DayOfWeek.Wednesday:
                    return SerDayOfWeek.WEDNESDAY;

                case DayOfWeek.Thursday:
                    return SerDayOfWeek.THURSDAY;

                case DayOfWeek.Friday:
                    return SerDayOfWeek.FRIDAY;

                case DayOfWeek.Saturday:
                    return SerDayOfWeek.SATURDAY;

                case DayOfWeek.Sunday:
                    return SerDayOfWeek.SUNDAY;

                default: throw new ArgumentOutOfRangeException();
            }
        }

        public static SerDayOfWeek ToSerDayOfWeek(this string serDayOfWeekStr)
        {
            // Matching is exact and case-sensitive, so "Mon", "monday" or null fall through to the
            // exception.
            switch (serDayOfWeekStr)
            {
                case "mon":
                    return SerDayOfWeek.MONDAY;

                case "tue":
                    return SerDayOfWeek.TUESDAY;

                case "wed":
                    return SerDayOfWeek.WEDNESDAY;

                case "thu":
                    return SerDayOfWeek.THURSDAY;

                case "fri":
                    return SerDayOfWeek.FRIDAY;

                case "sat":
                    return SerDayOfWeek.SATURDAY;

                case "sun":
                    return SerDayOfWeek.SUNDAY;

                default: throw new ArgumentOutOfRangeException();
            }
        }
    }
}
