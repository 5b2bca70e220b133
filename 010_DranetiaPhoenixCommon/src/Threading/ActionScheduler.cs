using System;
using System.Reactive.Concurrency;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Runs an async action repeatedly; the next run is scheduled only after the current one
    /// finishes, so runs never overlap.
    /// </summary>
    public class ActionScheduler : IDisposable, IActionScheduler
    {
        protected readonly IScheduler _scheduler;
        protected readonly TimeSpan _interval;

        /// <summary>
        /// Gets or sets the cancellation token for the scheduled action.
        /// </summary>
        protected CancellationTokenSource _cts;
        /// <summary>
        /// Gets or sets the IDisposable object containing information on the scheduled action .
        /// </summary>
        protected IDisposable _pendingAction;


        public ActionScheduler(IScheduler scheduler, TimeSpan interval)
        {
            if (scheduler is null)
            {
                throw new ArgumentNullException();
            }

            _scheduler = scheduler;
            _interval = interval;
        }

        /// <summary>
        /// Starts the scheduler calling the provided action on a fixed interval
        /// </summary>
        public async Task Start(Func<CancellationToken, Task> scheduledAction)
        {
            // Checked once without the lock as a fast path and again inside it; a null or
            // cancelled source means the loop is not running.
            if( _cts?.IsCancellationRequested ?? true)
            {
                CancellationToken? token = null;
                try
                {
                    Monitor.Enter(this);

                    if (_cts?.IsCancellationRequested ?? true)
                    {
                        _cts = new CancellationTokenSource();
                        token = _cts.Token;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }

                // The first tick runs inline, so awaiting Start waits for the first action
                // to finish.
                if (token.HasValue)
                {
                    await Tick(token.Value, scheduledAction);
                }
            }
        }

        public bool IsActionScheduled()
        {
            try
            {
                Monitor.Enter(this);

                // True from Start until Stop, including while the action itself is running.
                return !(_pendingAction is null) || !(_cts is null);
            }
            finally { Monitor.Exit(this); }
        }

        public void Stop()
        {
            try
            {
                Monitor.Enter(this);

                // cancel the scheduled tokens
                _cts?.Cancel();
                // A tick whose action is still running schedules no further tick, because its
                // token is now cancelled.
                _pendingAction?.Dispose();
                _cts = null;
                _pendingAction = null;
            }
            finally { Monitor.Exit(this); }
        }

        protected async Task Tick(CancellationToken token, Func<CancellationToken, Task> scheduledAction)
        {
            if (token.IsCancellationRequested)
            {
                Log.Debug("Cancelation has been requested.");
                return;
            }

            // Uses the scheduler's own clock, so a virtual-time scheduler advances it too.
            var stopWatch = Scheduler.StartStopwatch(_scheduler);

            // An exception from the action ends the loop, since no next tick is scheduled.
            await scheduledAction(token);

            ScheduleNextTick(token, stopWatch.Elapsed, scheduledAction);
        }

        protected void ScheduleNextTick(CancellationToken token, TimeSpan timeRemaining, Func<CancellationToken, Task> scheduledAction)
        {
            // Example: interval 10 s, action took 3 s, next tick in 7 s; action took 12 s, next
            // tick at once, with no catch-up for missed intervals.
            var timeDue = TimeSpan.FromSeconds(0);

            if (timeRemaining < _interval)
            {
                timeDue = _interval - timeRemaining;
            }

            // Start the next tick using a one-off (non-period) in a loop to enable the possibility 
            // of running a task that takes longer than the specified interval, as well as enabling 
            // us to define the schedule on a flexible bassis, that is based on the actual time from
            // the last tick.
            lock (this)
            {
                if (token.IsCancellationRequested)
                {
                    return;
                }

                _pendingAction = _scheduler.Schedule(timeDue, async () =>
                {
                    try
                    {
                        await Tick(token, scheduledAction);
                    }
                    catch (Exception ex)
                    {
                        Log.Debug("Scheduled action failed: " + ex.Message);
                    }
                });
            }
        }

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Stop();

                    // dispose the cancellation token source
                    _cts?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
