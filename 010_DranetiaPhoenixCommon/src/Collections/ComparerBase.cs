/*
 * Supplies the untyped and typed comparer bases for the project's comparers. The untyped class
 * routes IComparer and IEqualityComparer calls into two abstract methods. The generic class
 * implements those methods by casting to T and running its typed Compare and Equals. Each of these
 * picks, in order, an injected comparer, then string comparison by StringComparisonType, then the
 * default comparer of T.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Base of the untyped comparers: <see cref="IComparer"/> and <see cref="IEqualityComparer"/>
    /// through <see cref="BaseCompare"/> and <see cref="BaseEquals"/>, with a sort direction and
    /// the comparison used for strings.
    /// </summary>
    public abstract class ComparerBase : IComparer, IEqualityComparer
    {
        public ListSortDirection Direction { get; set; }

        public StringComparison StringComparisonType { get; set; } = StringComparison.Ordinal;

        public string Name { get; set; }

        public virtual bool IsFrozen => false;

        public int Compare(object x, object y) => BaseCompare(x, y);

        /// <summary>
        /// new hides the static object.Equals(object, object) while implementing
        /// IEqualityComparer.Equals.
        /// </summary>
        public new bool Equals(object x, object y) => BaseEquals(x, y);

        public virtual int GetHashCode(object obj) => obj?.GetHashCode() ?? 0;

        protected abstract int BaseCompare(object x, object y);

        protected abstract bool BaseEquals(object x, object y);

        protected static bool IsNotNull<T>(T value) => value != null;

        /// <summary>
        /// For a value-type T neither check can see null, so BothNull is false and IsNotNull is
        /// true.
        /// </summary>
        protected static bool BothNull<T>(T x, T y) => x == null && y == null;
    }

    /// <summary>
    /// Base of the typed comparers. Values are ordered by the given comparer (strings by
    /// <see cref="ComparerBase.StringComparisonType"/>), nulls last, reversed for a descending
    /// <see cref="ComparerBase.Direction"/>.
    /// </summary>
    public abstract class ComparerBase<T> : ComparerBase, IComparer<T>, IEqualityComparer<T>
    {
        private readonly IEqualityComparer<T> _equalityComparer;
        private readonly IComparer<T> _valueComparer;

        protected ComparerBase(IEqualityComparer<T> equalityComparer = null,
                               IComparer<T> valueComparer = null,
                               ListSortDirection sortDirection = ListSortDirection.Ascending,
                               StringComparison stringComparison = StringComparison.Ordinal)
        {
            _equalityComparer = equalityComparer;
            _valueComparer = valueComparer;
            Direction = sortDirection;
            StringComparisonType = stringComparison;
        }

        public virtual int Compare(T x, T y)
        {
            int result;
            // Nulls sort after every value: Compare(null, "a") gives 1. The final negation turns
            // that into -1 when descending, which puts nulls first.
            if (BothNull(x, y))
                result = 0;
            else if (x == null)
                result = 1;
            else if (y == null)
                result = -1;
            else if (_valueComparer != null)
                result = _valueComparer.Compare(x, y);
            else if (x is string xs && y is string ys)
                result = string.Compare(xs, ys, StringComparisonType);
            else
                result = Comparer<T>.Default.Compare(x, y);

            return Direction == ListSortDirection.Descending ? -result : result;
        }

        public virtual bool Equals(T x, T y)
        {
            // The same precedence applies here: an injected equality comparer overrides
            // StringComparisonType.
            if (_equalityComparer != null)
                return _equalityComparer.Equals(x, y);
            if (x is string xs && y is string ys)
                return string.Equals(xs, ys, StringComparisonType);
            return EqualityComparer<T>.Default.Equals(x, y);
        }

        public virtual int GetHashCode(T obj)
        {
            if (obj == null)
                return 0;
            if (_equalityComparer != null)
                return _equalityComparer.GetHashCode(obj);
            return obj.GetHashCode();
        }

        /// <summary>
        /// An argument that is not a T, including null, falls back to the untyped hash: its own
        /// GetHashCode, or 0.
        /// </summary>
        public override int GetHashCode(object obj) => obj is T value ? GetHashCode(value) : base.GetHashCode(obj);

        /// <summary>
        /// Both arguments must be T, or null for a reference T; anything else makes the cast throw
        /// InvalidCastException.
        /// </summary>
        protected override int BaseCompare(object x, object y) => Compare((T)x, (T)y);

        protected override bool BaseEquals(object x, object y)
            => ReferenceEquals(x, y) || (x is T tx && y is T ty && Equals(tx, ty));
    }
}
