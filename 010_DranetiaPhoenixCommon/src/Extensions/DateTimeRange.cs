using System;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// A span of time from <see cref="Start"/> to <see cref="End"/>.
    /// </summary>
    public struct DateTimeRange
    {
        public DateTimeRange(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; }

        public DateTime End { get; }
    }

    /// <summary>
    /// A span of time whose start, end or both may be open (null).
    /// </summary>
    public class DateTimeRangeNullable
    {
        public DateTimeRangeNullable(DateTime? start, DateTime? end)
        {
            Start = start;
            End = end;
        }

        public DateTime? Start { get; }

        public DateTime? End { get; }

        /// <summary>False only when both ends are set and the start is after the end.</summary>
        public bool IsValid => !Start.HasValue || !End.HasValue || Start.Value <= End.Value;
    }
}
