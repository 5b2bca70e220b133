using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Creates comparers using lambdas
    /// </summary>
    public static class LambdaComparer
    {
        /// <summary>
        /// Create a comparer for a specific field
        /// </summary>
        /// <typeparam name="T">The type the field is on</typeparam>
        /// <typeparam name="TField">The type of field the comparer is for</typeparam>
        /// <param name="fieldSelector">Function to select the field for comparison</param>
        /// <returns>The comparer</returns>
        public static LambdaFieldComparer<T, TField> Create<T, TField>(Func<T, TField> fieldSelector)
        {
            // Uses the field type's default ordering and supplies no hash function, so hashing
            // falls back to the field's own GetHashCode.
            var fieldComparer = Comparer<TField>.Default;
            return new LambdaFieldComparer<T, TField>(fieldSelector, fieldComparer.Compare);
        }

        /// <summary>
        /// Create a comparer for a specific string field
        /// </summary>
        /// <typeparam name="T">The type the field is on</typeparam>
        /// <param name="fieldSelector">Function to select the field for comparison</param>
        /// <param name="stringComparer">The string comparer to use, null indicates <see cref="StringComparer.Ordinal"/></param>
        /// <returns>The comparer</returns>
        public static LambdaFieldComparer<T, string> ForStringField<T>(Func<T, string> fieldSelector, StringComparer stringComparer = null)
        {
            // Ordinal is the default, so ordering is culture-independent unless a comparer is
            // passed in.
            stringComparer = stringComparer ?? StringComparer.Ordinal;
            // Compare and hash come from the same string comparer, so items that compare equal
            // also hash the same.
            return new LambdaFieldComparer<T, string>(fieldSelector, stringComparer.Compare, stringComparer.GetHashCode);
        }
    }
}
