using System;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Helpers on strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>True when the string is neither null nor empty.</summary>
        public static bool HasValue(this string value) => !string.IsNullOrEmpty(value);

        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNullOrWhitespace(this string value) => string.IsNullOrWhiteSpace(value);

        /// <summary>
        /// The path with one backslash at its end (C:\Data gives C:\Data\).
        /// </summary>
        public static string IncludeTrailingBackslash(this string path) => path.EndsWith(@"\") ? path : path + @"\";

        /// <summary>Cuts the string to at most <paramref name="maxLength"/> characters; null stays null.</summary>
        public static string Truncate(this string value, int maxLength)
        {
            if (value == null || value.Length <= maxLength)
                return value;
            return value.Substring(0, maxLength);
        }

        /// <summary>
        /// Compares two strings the way people sort names: runs of digits compare by their
        /// numeric value ("Camera 2" before "Camera 10"), the rest by current culture, ignoring
        /// case. Null sorts first.
        /// </summary>
        public static int NaturalCompare(this string x, string y)
        {
            if (ReferenceEquals(x, y))
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;

            int ix = 0, iy = 0;
            while (ix < x.Length && iy < y.Length)
            {
                if (char.IsDigit(x[ix]) && char.IsDigit(y[iy]))
                {
                    var startX = ix;
                    var startY = iy;
                    while (ix < x.Length && char.IsDigit(x[ix])) ix++;
                    while (iy < y.Length && char.IsDigit(y[iy])) iy++;

                    var digitsX = x.Substring(startX, ix - startX).TrimStart('0');
                    var digitsY = y.Substring(startY, iy - startY).TrimStart('0');
                    if (digitsX.Length != digitsY.Length)
                        return digitsX.Length.CompareTo(digitsY.Length);

                    var byValue = string.CompareOrdinal(digitsX, digitsY);
                    if (byValue != 0)
                        return byValue;
                }
                else
                {
                    var startX = ix;
                    var startY = iy;
                    while (ix < x.Length && !char.IsDigit(x[ix])) ix++;
                    while (iy < y.Length && !char.IsDigit(y[iy])) iy++;

                    var byText = string.Compare(x.Substring(startX, ix - startX), y.Substring(startY, iy - startY), StringComparison.CurrentCultureIgnoreCase);
                    if (byText != 0)
                        return byText;
                }
            }

            return (x.Length - ix).CompareTo(y.Length - iy);
        }
    }
}
