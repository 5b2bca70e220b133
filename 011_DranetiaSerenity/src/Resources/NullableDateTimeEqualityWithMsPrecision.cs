/*
 * Treats two nullable date-times as equal when both are null, or when both fall in the same whole
 * millisecond.
 */
using System;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Compares nullable date/times to millisecond precision.
    /// </summary>
    internal class NullableDateTimeEqualityWithMsPrecision : IEqualityComparer<DateTime?>
    {
        /// <summary>
        /// The comparer keeps no state, so one shared instance serves every caller.
        /// </summary>
        public static readonly NullableDateTimeEqualityWithMsPrecision INSTANCE = new NullableDateTimeEqualityWithMsPrecision();

        public bool Equals(DateTime? oldValue, DateTime? newValue)
        {
            if (oldValue.HasValue != newValue.HasValue)
            {
                return false;
            }

            if (!newValue.HasValue)
            {
                return true;
            }

            // Integer division by 10,000 ticks drops sub-millisecond digits, so 12:00:00.5001 and
            // 12:00:00.5004 both become the same millisecond and compare equal.
            return oldValue.Value.Ticks / TimeSpan.TicksPerMillisecond == newValue.Value.Ticks / TimeSpan.TicksPerMillisecond;
        }

        public int GetHashCode(DateTime? obj)
        {
            // All nulls hash to the same constant.
            return obj.HasValue ? obj.GetHashCode() : 12345;
        }
    }
}
