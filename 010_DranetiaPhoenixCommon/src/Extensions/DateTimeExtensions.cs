using System;
using System.Collections.Generic;
using System.Globalization;
using NodaTime;
using NodaTime.Extensions;
using Dranetia.Phoenix.Common.Constants;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// States which range ends are included; a single name means both ends are treated the same.
    /// </summary>
    public enum RangeKind
    {
        Exclusive,
        ExclusiveInclusive,
        Inclusive,
        InclusiveExclusive
    }

    /// <summary>
    /// Specifies the detail to truncate when creating a new DateTime.
    /// </summary>
    public enum TruncateType
    {
        /// <summary>
        /// Specifies that the DateTime will be truncated to whole seconds.
        /// </summary>
        WHOLE_SECONDS,

        /// <summary>
        /// Specifies that the DateTime will be truncated to whole minutes.
        /// </summary>
        WHOLE_MINUTES,

        /// <summary>
        /// Specifies that the DateTime will be truncated to whole hours.
        /// </summary>
        WHOLE_HOURS,

        /// <summary>The name callers of the REST client use for <see cref="WHOLE_MINUTES"/>.</summary>
        MINUTE = WHOLE_MINUTES
    }

    public static class DateTimeExtensions
    {
        /// <summary>
        /// The culture's date and time formats, the ones the date and time pickers and the
        /// scrubber ruler show and parse.
        /// </summary>
        public static DateTimeFormatInfo GetDateFormat(this CultureInfo culture) => culture.DateTimeFormat;

        /// <summary>
        /// The local time zone's daylight-saving transitions between start and end, as the
        /// extension form of <see cref="TimeZoneInfoExtensions.GetDaylightSavingsTransitionsInRange"/>.
        /// </summary>
        public static List<DateTimeOffset> GetDaylightSavingsTransitionsInRange(this DateTimeOffset start, DateTimeOffset end)
            => TimeZoneInfoExtensions.GetDaylightSavingsTransitionsInRange(start, end);

        /// <summary>The time with the parts below the given unit set to zero; the kind is kept.</summary>
        public static DateTime Truncate(this DateTime dateTime, TruncateType truncateType)
        {
            long unit;
            switch (truncateType)
            {
                case TruncateType.WHOLE_SECONDS:
                    unit = TimeSpan.TicksPerSecond;
                    break;
                case TruncateType.WHOLE_MINUTES:
                    unit = TimeSpan.TicksPerMinute;
                    break;
                default:
                    unit = TimeSpan.TicksPerHour;
                    break;
            }
            return new DateTime(dateTime.Ticks - dateTime.Ticks % unit, dateTime.Kind);
        }
    }
}
