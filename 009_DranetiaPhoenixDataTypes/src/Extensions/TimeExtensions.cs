using System;

using NodaTime;

namespace Dranetia.Phoenix.DataTypes.Extensions
{
    /// <summary>
    /// Extensions methods to make it easier to work with Time amongst various time zones and time providers
    /// </summary>
    public static class TimeExtensions
    {
        #region Extension methods
        
        /// <summary>
        /// Converts Instant to milliseconds since epoch.
        /// </summary>
        /// <param name="instant">The instant in time to convert.</param>
        /// <returns>Converts Instant to millisecond since epoch</returns>
        public static long ToMillisSinceEpoch(this Instant instant)
        {
            // Instant ticks are counted from the Unix epoch, so dividing by ticks per millisecond
            // gives epoch milliseconds; integer division truncates toward zero.
            return instant.ToUnixTimeTicks() / TimeSpan.TicksPerMillisecond;
        }

        /// <summary>
        /// Converts a UTC DateTime to milliseconds since epoch
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long ToMillisSinceEpoch(this DateTime dateTime)
        {
            // Local and Unspecified kinds are rejected rather than converted, so the caller owns
            // time zone handling.
            if (dateTime.Kind != DateTimeKind.Utc)
                throw new ArgumentException("Must be UTC time!.", "dateTime");

            // Dates before 1970 give negative values; the cast truncates sub-millisecond parts.
            return (long)(dateTime - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
        #endregion
    }
}
