using System;
using Dranetia.Phoenix.Common.Processes;

namespace Dranetia.Phoenix.Common.Processes
{
    /// <summary>
    /// Represents an application which is running.
    /// </summary>
    public interface IProcess
    {
        /// <summary>
        /// Gets the unique id of the process
        /// </summary>
        int ProcessId { get; }

        /// <summary>
        /// Gets a value indiciating whether or not the application is running.
        /// </summary>
        bool HasExited { get; }

        /// <summary>
        /// An event which is raised when the application has exited.
        /// </summary>
        IObservable<System.Reactive.Unit> Exit { get; }

        /// <summary>
        /// Kills the application.  The process will close in a given amount of time if possible and then
        /// force closed if necessary.
        /// </summary>
        void Kill();
    }
}
