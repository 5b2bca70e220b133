using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// An action scheduler that provides functionality for scheduling actions based
    /// on a given timer.
    /// </summary>
    public interface IActionScheduler : IDisposable
    {
        /// <summary>
        /// Start the Scheduler: Schedules an async action.
        /// </summary>
        /// <param name="scheduledAction">The action to schedule.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        Task Start(Func<CancellationToken, Task> scheduledAction);

        /// <summary>
        /// Determines if an action is scheduled.
        /// </summary>
        /// <returns>True if an action is scheduled and false if it is not.</returns>
        bool IsActionScheduled();

        /// <summary>
        /// Stops the scheduled action.
        /// </summary>
        void Stop();
    }
}
