using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Starts a process and keeps it running; it is disposable, so the monitoring must be released
    /// with Dispose.
    /// </summary>
    public interface IProcessMonitor : IDisposable
    {
        /// <summary>
        /// A method to instantiate a process that only starts if the process was not being monitored or exited prematurely monitoring
        /// </summary>
        /// <param name="processPath">path to the executable process</param>
        /// <param name="processStartCondition">function to be called to determine whether to start/or not to start the process</param>
        /// <returns></returns>
        Task StartOrEnsureProcessIsRunning(string processPath, Func<CancellationToken, bool> processStartCondition);

        /// <summary>
        /// Returns true while a process is being watched.
        /// </summary>
        bool IsProcessBeingMonitered();

        /// <summary>
        /// Ends monitoring.
        /// </summary>
        void Stop();
    }
}
