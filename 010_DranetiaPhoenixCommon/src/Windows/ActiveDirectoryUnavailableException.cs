using System;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Thrown when no domain controller can be reached.
    /// </summary>
    public class ActiveDirectoryUnavailableException : Exception
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ActiveDirectoryUnavailableException"/> exception.
        /// </summary>
        public ActiveDirectoryUnavailableException() : base("Cannot contact an Active Directory domain controller") { }
    }
}
