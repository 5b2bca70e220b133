using System;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Tells that a task loop ran one task: its result and how long it took.
    /// </summary>
    public class TaskExecutedEventArgs<T> : EventArgs
    {
        public TaskExecutedEventArgs(T result, TimeSpan duration)
        {
            Result = result;
            Duration = duration;
        }

        public T Result { get; }

        public TimeSpan Duration { get; }
    }
}
