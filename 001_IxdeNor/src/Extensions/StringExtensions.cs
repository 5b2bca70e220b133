using IxdeNor.Types;
using System;
using System.Globalization;

namespace IxdeNor.Extensions
{
    /// <summary>
    /// Provides public extensions to the String class
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Checks for a valid (non-empty) string; null, empty and whitespace-only are not valid.
        /// </summary>
        public static bool IsValid(this string me)
        {
            return !string.IsNullOrWhiteSpace(me);
        }

        public static string ToBase64(this string me)
        {
            return Utils.I.ToBase64(me);
        }

        public static string FromBase64(this string me)
        {
            return Utils.I.FromBase64(me);
        }

        /// <summary>
        /// Reads an RFC 3339 time stamp (e.g. 2020-01-31T12:00:00.000Z) as a UTC DateTime.
        /// </summary>
        public static DateTime FromRfc3339(this string me)
        {
            return DateTime.Parse(me, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }
    }
}
