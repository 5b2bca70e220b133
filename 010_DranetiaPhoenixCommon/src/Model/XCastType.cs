using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents the possible XCast types.
    /// </summary>
    public enum XCastType
    {
        /// <summary>
        /// MULTICAST is 0 and so is the default. UNICAST is 1.
        /// </summary>
        MULTICAST,
        UNICAST
    }
}
