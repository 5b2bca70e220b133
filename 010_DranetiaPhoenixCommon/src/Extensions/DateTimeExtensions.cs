using System;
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
        WHOLE_HOURS
    }
}
