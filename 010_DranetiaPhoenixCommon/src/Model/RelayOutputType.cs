using System;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents a RelayOutput Type object 
    /// </summary>
    public enum RelayOutputType
    {
        /// <summary>
        /// ALL is the only member, and it equals 0, the type's default value.
        /// </summary>
        ALL = 0x00
    }
}
