using System;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Interface used to manage the phoenix process
    /// </summary>
    public interface IPhoenixProcessManager : IDisposable
    {
        /// <summary>
        /// Checks to see if the current system is configured for shared display
        /// </summary>
        /// <returns>Returns true if sharedisplay is configured</returns>
        bool IsConfigSharedDisplayMode();

        /// <summary>
        /// Returns true if the process was started.
        /// </summary>
        bool StartProcess();

        /// <summary>
        /// Returns true while the process monitor is still watching the process.
        /// </summary>
        bool IsProcessBeingMonitored();

        /// <summary>
        /// Returns true if the process was stopped.
        /// </summary>
        bool StopProcess();
    }
}
