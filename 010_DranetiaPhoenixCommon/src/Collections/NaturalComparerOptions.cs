/*
 * Flag options for natural comparison that combine bitwise; RomanNumbers is the only non-zero
 * flag.
 */
using System;

namespace Dranetia.Phoenix.Common.Collections
{
    [Flags]
    public enum NaturalComparerOptions
    {
        None          = 0,
        RomanNumbers  = 0x1,

        /// <summary>
        /// Default aliases None, so it equals 0 and turns on no flags.
        /// </summary>
        Default = None
    }
}
