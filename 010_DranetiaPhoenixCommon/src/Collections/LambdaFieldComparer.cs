using System;
using Dranetia.Phoenix.Common.Diagnostics;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Compare instances of T via an arbitrary field within the instance.
    /// </summary>
    /// <typeparam name="T">The type of object the comparer is defined to operate on</typeparam>
    /// <typeparam name="TField">The type of the field within the object that the comparison will occur on</typeparam>
    public class LambdaFieldComparer<T, TField> : ComparerBase<T>
    {
        private readonly Func<TField, TField, int> _fieldComparer;
        private readonly Func<TField, int> _fieldHash;
        private readonly Func<T, TField> _fieldSelector;

        /// <summary>
        /// Create a new field comparer instance for a specific data field
        /// </summary>
        /// <param name="fieldSelector">Function for retrieving the select field of a target instance</param>
        /// <param name="fieldComparer">Function that compares two fields selected by the fieldSelector</param>
        /// <param name="fieldHash">If supplied the function to compute the hash code for the field.  Will default to the GetHashCode instance method of the field.</param>
        /// <exception cref="VerifyException">
        /// <para>When arguments fieldSelector, or fieldComparer is null.</para>
        /// </exception>
        public LambdaFieldComparer(Func<T, TField> fieldSelector, Func<TField, TField, int> fieldComparer, Func<TField, int> fieldHash = null)
        {
            Verify.NotNull(fieldSelector, nameof(fieldSelector));
            Verify.NotNull(fieldComparer, nameof(fieldComparer));

            _fieldSelector = fieldSelector;
            _fieldComparer = fieldComparer;
            // With no hash function given, the field's own GetHashCode is used on the selected
            // value.
            _fieldHash = fieldHash ?? (field => field.GetHashCode());
        }

        /// <summary>
        /// Null fields sort after non-null ones: a null x gives 1 and a null y gives -1, so the
        /// supplied comparer never sees null.
        /// </summary>
        private int CompareFields(TField x, TField y)
        {
            if (BothNull(x, y))
            {
                return 0;
            }

            if (Equals(null, x))
            {
                return 1;
            }

            if (Equals(null, y))
            {
                return -1;
            }

            return _fieldComparer(x, y);
        }

        /// <inheritdoc/>
        public override int Compare(T x, T y)
        {
            // Null items are ordered like null fields, after everything else, before the selector
            // runs, so the selector never gets null.
            if (BothNull(x, y))
            {
                return 0;
            }

            if (Equals(null, x))
            {
                return 1;
            }

            if (Equals(null, y))
            {
                return -1;
            }

            TField fieldX = _fieldSelector(x);
            TField fieldY = _fieldSelector(y);

            int result = CompareFields(fieldX, fieldY);
            // Only the field result is negated, so in descending order null fields come first; the
            // null-item returns above are not flipped, so null items stay last.
            return Direction == System.ComponentModel.ListSortDirection.Descending ? -result : result;
        }

        /// <inheritdoc/>
        public override bool Equals(T x, T y)
        {
            // Equality rests on Compare, so it follows the field comparer, such as a
            // case-insensitive string comparer, and not the items' own Equals.
            return Compare(x, y) == 0;
        }

        /// <inheritdoc/>
        public override int GetHashCode(T x)
        {
            // A null item, or an item whose selected field is null, hashes to 0.
            if (Equals(x, null))
            {
                return 0;
            }

            TField field = _fieldSelector(x);
            return Equals(null, field) ? 0 : _fieldHash(field);
        }

        /// <inheritdoc/>
        public override int GetHashCode(object obj)
        {
            // Objects that are not T fall back to their own hash, and null gives 0.
            return obj == null ? 0 : !(obj is T) ? obj.GetHashCode() : GetHashCode((T)obj);
        }

        /// <inheritdoc/>
        public override bool IsFrozen
        {
            get { return false;}
        }
    }
}
