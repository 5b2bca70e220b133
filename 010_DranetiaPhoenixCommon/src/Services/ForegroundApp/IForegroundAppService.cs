using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Services.ForegroundApp
{
    /// <summary>
    /// Foreground app service
    /// </summary>
    public interface IForegroundAppService
    {
        /// <summary>
        /// Determine whether the foreground process is application active or not.
        /// </summary>
        bool IsAppActive { get; }

        /// <summary>
        /// Add application process name that active in the foreground.
        /// </summary>
        /// <param name="list">The process names to add.</param>
        void AddAppActiveProcessNames(IList<string> list);
    }
}
