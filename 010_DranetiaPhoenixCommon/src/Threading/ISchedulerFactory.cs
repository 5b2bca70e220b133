/*
 * Declares how callers get Rx schedulers: UI, thread pool, named new or event-loop threads, or a
 * persistent one picked by SchedulerName.
 */
using System;
using System.Reactive.Concurrency;

namespace Dranetia.Phoenix.Common.Threading
{
    public interface ISchedulerFactory
    {
        IScheduler GetUIScheduler();
        IScheduler GetNewThreadScheduler(string threadName);
        IScheduler GetThreadPoolScheduler();
        IScheduler GetEventLoopScheduler(string threadName);
        IScheduler GetPersistentScheduler(SchedulerName schedulerName);
        /// <summary>
        /// Defaults are no throttling and dispatch on the UI thread.
        /// </summary>
        IActionDelayer GetActionDelayer(TimeSpan delay, bool throttleMode = false, bool dispatchOnUiThread = true);
    }

    public enum SchedulerName
    {
        Dispatcher,
        GraphicsSourceUpdate,
        VideoSourceUpdate
    }
}
