/*
 * Wraps the NaturalCompare extension as both a generic and a non-generic string comparer. The
 * non-generic form casts its arguments, so a non-string argument throws InvalidCastException.
 */
using System.Collections;
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Collections
{
    public class StringNaturalComparer : IComparer<string>, IComparer
    {
        public virtual int Compare(string x, string y)
        {
            return x.NaturalCompare(y);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare((string)x, (string)y);
        }
    }
}
