/*
 * Exception type that only carries a message string, passed unchanged to the base Exception.
 */
using System;

namespace Dranetia.Phoenix.Common.Collections
{
    public class NaturalComparerException : Exception
    {
        public NaturalComparerException(String msg) : base(msg) { }
    }
}
