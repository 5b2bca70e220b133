using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents a monitor type object 
    /// </summary>
    public enum MonitorType
    {
        /// <summary>
        /// ALL is the only member, and its value 0 is also the type's default.
        /// </summary>
        ALL = 0x00
    }
}
