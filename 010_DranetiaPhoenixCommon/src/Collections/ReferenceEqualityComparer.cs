/*
 * Compares T values by object identity and shares one instance through Value. Hashes come from
 * RuntimeHelpers.GetHashCode, so they follow reference equality even when T overrides GetHashCode.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Collections
{
    public class ReferenceEqualityComparer<T> : IEqualityComparer<T>, IComparer<T>
    {
        public static readonly ReferenceEqualityComparer<T> Value = new ReferenceEqualityComparer<T>();

        private ReferenceEqualityComparer()
        {
        }

        public int Compare(T x, T y)
        {
            if (ReferenceEquals(x, y)) return 0;
            // Compare(null, a) returns 1, while two distinct non-null objects return -1.
            if (Equals(x, default(T))) return 1;
            return -1;
        }

        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
