using System;

namespace Dranetia.Phoenix.Common.Extensions.NumericExtensions
{
    /// <summary>
    /// Helpers on numbers.
    /// </summary>
    public static class NumberExtensions
    {
        /// <summary>The value, moved into the range [min, max].</summary>
        public static T Clamp<T>(this T value, T min, T max) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0)
                return min;
            if (value.CompareTo(max) > 0)
                return max;
            return value;
        }

        /// <summary>True when the value has no fractional part.</summary>
        public static bool IsWholeNumber(this double value) => Math.Abs(value % 1) < double.Epsilon;

        public static bool IsNaN(this double value) => double.IsNaN(value);

        /// <summary>The larger of the value and <paramref name="minimum"/>.</summary>
        public static int Max(this int value, int minimum) => Math.Max(value, minimum);
    }
}
