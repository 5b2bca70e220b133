/*
 * Supplies a comparer for T built on ComparerBase. Its instances report themselves as frozen and
 * as single-property comparers, and each T gets shared ascending and descending defaults. The
 * IPropertyComparer direction and string-comparison members map onto the base class's Direction
 * and StringComparisonType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Dranetia.Phoenix.Common.Collections
{
    public class PropertyComparer<T> : ComparerBase<T>, IPropertyComparer<T>
    {
        private readonly bool _isFrozen;

        public static readonly PropertyComparer<T> DefaultDescending = new PropertyComparer<T>(ListSortDirection.Descending);

        public static readonly PropertyComparer<T> Default = new PropertyComparer<T>();

        /// <summary>
        /// Null equality and value comparers are passed straight to the base. Each instance,
        /// including both static ones, starts with the name Default and has _isFrozen set.
        /// </summary>
        protected internal PropertyComparer(IEqualityComparer<T> equalityComparer = null,
                                            IComparer<T> valueComparer = null,
                                            ListSortDirection sortDirection = ListSortDirection.Ascending,
                                            StringComparison stringComparison = StringComparison.Ordinal)
            : base(equalityComparer, valueComparer, sortDirection, stringComparison)
        {
            Name = "Default";
            _isFrozen = true;
        }

        /// <summary>
        /// Works like the other constructor, with the sort direction moved first, so
        /// DefaultDescending can pass only a direction.
        /// </summary>
        protected internal PropertyComparer(ListSortDirection sortDirection,
                                            IEqualityComparer<T> equalityComparer = null,
                                            IComparer<T> valueComparer = null,
                                            StringComparison stringComparison = StringComparison.Ordinal)
            : this(equalityComparer, valueComparer, sortDirection, stringComparison)
        {
        }


        public override bool IsFrozen { get { return _isFrozen; } }
        public bool IsMultiPropertyComparer { get { return false; } }
        ListSortDirection IPropertyComparer.Direction { get { return Direction; } set { Direction = value; } }
        StringComparison IPropertyComparer.StringComparison { get { return StringComparisonType; } set { StringComparisonType = value; } }

    }
}
