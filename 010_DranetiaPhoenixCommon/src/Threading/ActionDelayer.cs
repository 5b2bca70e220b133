using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Invokes an action after the specified timespan has passed. If Execute is called again before the
    /// action has been invoked, the pending action is replaced.
    /// </summary>
    public class ActionDelayer : IActionDelayer, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Constructs a new instance of <see cref="ActionDelayer"/>.
        /// </summary>
        /// <param name="delay">The amount to delay by after <see cref="Execute"/> has been called.</param>
        /// <param name="throttleMode">When true, each successive call to <see cref="Execute"/> waits the amount of
        /// time specified by <see cref="delay"/> after the previous Execute call completes before invoking the internal
        /// action.</param>
        /// <param name="dispatchOnUiThread">When true, the actions invoked by this class will be dispatched onto the UI
        /// thread when the <see cref="System.Windows.Application.Current"/> dispatcher is available.</param>
        public ActionDelayer(TimeSpan delay, bool throttleMode = false, bool dispatchOnUiThread = true)
        {
            _id = Guid.NewGuid().ToString();
            _delay = delay;
            _throttleMode = throttleMode;
            _dispatchOnUiThread = dispatchOnUiThread;
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Executes the specified action after the amount of time specified by <see cref="_delay"/> passes.
        /// <para/>
        /// If called more than once, any pending actions are discarded.
        /// </summary>
        /// <throws>ObjectDisposedException if delayer has been disposed.</throws>
        public void Execute(Action<int> action)
        {
            // Timer state is changed only under _timerLock; the elapsed callback takes the same
            // lock through ClearDelayTimer.
            lock (_timerLock)
            {
                // Stop the pending timeout so that it won't fire.
                if (_throttleMode == false)
                {
                    // In debounce mode each call restarts the wait from now. In throttle mode a
                    // running timer is left alone and fires on its first schedule with whatever
                    // action is latest. Example: delay 500 ms, calls at 0 and 300 ms; debounce
                    // runs the second action at about 800 ms, throttle at about 500 ms.
                    _delayTimer?.Stop();
                }

                if (action == null)
                {
                    // A null action cancels: the timer is torn down and SetAction below resets the
                    // count.
                    ClearDelayTimer();
                }
                else if (_delayTimer == null)
                {
                    // The first call creates a one-shot timer; an infinite period means it never
                    // repeats.
                    _delayTimer = new ThreadingTimerWrapper(
                                                        DelayTimer_Elapsed,
                                                        _delay,
                                                        Timeout.InfiniteTimeSpan);
                }
                else if(!_delayTimer.IsEnabled)
                {
                    _delayTimer.StartNonPeriodic(_delay);
                }

                // Stored while the timer lock is held, under its own lock. The count grows once
                // per call in a batch, e.g. three calls before the timer fires pass 3 to the action.
                SetAction(action);
            }
        }

        // overload for backwords compatibility
        public void Execute(Action action)
        {
            // Callers of this form never see the count.
            Execute(_ => action());
        }

        private void ClearDelayTimer()
        {
            lock (_timerLock)
            {
                if (_delayTimer != null)
                {
                    _delayTimer.Stop();
                    _delayTimer.Dispose();
                    _delayTimer = null;
                }
            }
        }

        private void ClearAction()
        {
            SetAction(null);
        }

        private void SetAction(Action<int> action)
        {
            lock (_actionLock)
            {
                _action = action;
                if (action == null)
                {
                    _count = 0;
                }
                else
                {
                    _count++;
                }
            }
        }

        /// <summary>
        /// Runs on a timer thread. The timer is disposed every time it fires, so the next Execute
        /// builds a new one.
        /// </summary>
        private void DelayTimer_Elapsed(object state)
        {
            Action<int> actionToInvoke = null;
            var count = 0;

            lock (_timerLock)
            {
                // Clear the timer
                ClearDelayTimer();

                // Get a reference to the action; null it out so that if Execute is
                // called again before the action has completed, it can be invoked again
                // without affecting this one.
                lock (_actionLock)
                {
                    if (_action != null)
                    {
                        actionToInvoke = _action;
                        count = _count;
                        // Re-enters _actionLock and resets the count to zero, so calls made while this
                        // action runs start a new batch.
                        ClearAction();
                    }
                }
            }

            // Invoke the action (outside of the lock)
            if (actionToInvoke != null)
            {
                try
                {
                    if (_dispatchOnUiThread)
                    {
                        // With no current Application the action is skipped entirely rather than
                        // run inline.
                        Application.Current?.DispatchIfNeeded(() => actionToInvoke(count));
                    }
                    else
                    {
                        actionToInvoke(count);
                    }
                }
                catch(TaskCanceledException)
                {
                    // Ignore - the invoked action may have been cancelled
                }
                catch (Exception ex)
                {
                    // Logged and not rethrown, so a failing action never escapes onto the timer
                    // thread.
                    Log.WarnException(ex, "Threw while attempting to invoke an action via ActionDelayer.");
                }
            }
        }


        /// <summary>
        /// Pauses the timer (so no further actions will be invoked as a result of this execution)
        /// </summary>
        public void Stop()
        {
            ClearDelayTimer();
            ClearAction();
        }

        public void Dispose()
        {
            Stop();
        }
        #endregion // Methods

        public bool IsRunning => _action != null;

        #region Private
        private Action<int> _action;
        private ThreadingTimerWrapper _delayTimer;
        private readonly TimeSpan _delay;
        private readonly string _id;
        private readonly bool _throttleMode;
        private readonly bool _dispatchOnUiThread;

        private int _count;
        private readonly object _actionLock = new object();
        private readonly object _timerLock = new object();
        #endregion // Private
    }
}
