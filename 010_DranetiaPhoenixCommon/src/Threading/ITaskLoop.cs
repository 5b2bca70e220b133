using System;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Collections;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Queue that runs tasks one after another; T must also be ISwappable, so tasks in the queue
    /// can be swapped.
    /// </summary>
    public interface ITaskLoop<T> : IDisposable where T : Task, ISwappable<T>
    {
        /// <summary>
        /// Start the task loop execution. This must be called before the loop begins execution.
        /// </summary>
        void Start();

        /// <summary>
        /// Add a task to the discrete TaskLoop. Call this when you need to add a task to the 
        /// end of the task list queue.
        /// </summary>
        /// <param name="task">
        /// Task to execute when all tasks ahead of us had completed.
        /// </param>
        /// <returns>
        /// Task that completes when all tasks ahead of us have completed AND our task have completed.
        /// </returns>
        Task AddTask(T task);

        /// <summary>
        /// Gets the amount of items in the queue
        /// </summary>
        int QueueLength { get; }

        /// <summary>
        /// Gets a task that represents the start and execution of the TaskLoop.
        /// </summary>
        Task StartTask { get; }

        /// <summary>
        /// Event used to signal that a task has completed execution.
        /// </summary>
        event EventHandler<TaskExecutedEventArgs<T>> TaskExecuted;
    }
}
