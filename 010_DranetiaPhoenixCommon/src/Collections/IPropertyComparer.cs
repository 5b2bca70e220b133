using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// The PropertyComparer implements the both IEqualityComparer and IComparer interfaces, and
    /// provides a mechanism by which a member elected can be used to compare.  The implementation
    /// can be used to find matches for a given object against some target, and determine how
    /// relatively close an instance is from another.
    /// </summary>
    public interface IPropertyComparer : IComparer, IEqualityComparer
    {
        /// <summary>
        /// Gets or sets the direction
        /// </summary>
        ListSortDirection Direction { get; set; }

        /// <summary>
        /// Gets a value indicating if the instance is frozen, and all modifications are disabled
        /// </summary>
        bool IsFrozen { get; }

        /// <summary>
        /// Gets a value indicating if this comparer is a multi-property comparer.
        /// </summary>
        bool IsMultiPropertyComparer { get; }

        /// <summary>
        /// Gets or sets the string comparer for string matching
        /// </summary>
        StringComparison StringComparison { get; set; }
    }
}
