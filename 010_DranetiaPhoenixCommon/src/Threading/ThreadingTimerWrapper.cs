using System;
using System.Threading;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// This was copied from https://msdn.microsoft.com/en-us/magazine/mt693007.aspx and modified (op/thread checks removed).
    /// </summary>
    public class ThreadingTimerWrapper : IDisposable
    {
        private TimerCallback _callback;
        private Timer _timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadingTimerWrapper"/> class.
        /// </summary>
        /// <param name="callback">The TimerCallback delegate to invoke when the timer fires.</param>
        /// <param name="dueTime">The interval to wait between the Change call and the first invocation  of the TimerCallback.
        /// Specify System.Threading.Timeout.InfiniteTimeSpan to prevent the timer from starting.
        /// Specify zero (0) to start the timer immediately.</param>
        /// <param name="period">The interval between invocations of the TimerCallback.
        /// Specify Timeout.InfiniteTimeSpan to disable periodic signaling</param>
        public ThreadingTimerWrapper(TimerCallback callback, TimeSpan dueTime, TimeSpan period)
        {
            _callback = callback;
            // This constructor creates the timer with infinite due time and period, so nothing
            // fires before ChangeTimer sets the real schedule.
            _timer = new Timer(Timer_Callback);
            ChangeTimer(dueTime, period);
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // The flags are set after the timer and callback have been released. A tick already
            // under way can still pass the IsDisposed check, so Timer_Callback also tolerates a
            // null _callback.
            _timer?.Dispose();
            _timer = null;
            _callback = null;

            IsDisposed = true;
            IsEnabled = false;
        }

        private void Timer_Callback(object state)
        {
            // Ticks that arrive after Dispose are dropped here.
            if (IsDisposed)
            {
                return;
            }

            _callback?.Invoke(state);
        }

        private void ChangeTimer(TimeSpan dueTime, TimeSpan period)
        {
            // After Dispose, every start or stop is ignored and IsEnabled stays false.
            if (IsDisposed)
            {
                return;
            }

            _timer?.Change(dueTime, period);
            // Timeout.InfiniteTimeSpan is minus one millisecond, so Stop and a constructor given
            // InfiniteTimeSpan both leave this false. After a one-shot tick has fired, it stays
            // true until Stop or Dispose is called.
            IsEnabled = dueTime >= TimeSpan.Zero;
        }

        /// <summary>
        /// Starts the timer as non-periodic.
        /// </summary>
        /// <param name="dueTime">The amount of time to delay before the invoking the callback method specified when the System.Threading.Timer was constructed.</param>
        public void StartNonPeriodic(TimeSpan dueTime)
        {
            // A negative value is rejected here because it would mean "never fire". Stop is the
            // way to express that.
            if (dueTime < TimeSpan.Zero)
            {
                throw new ArgumentException("dueTime must be >= 0. Use Stop() if your intention was to stop the timer.");
            }

            ChangeTimer(dueTime, Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Starts the timer as periodic.
        /// </summary>
        /// <param name="dueTime">The amount of time to delay before the invoking the callback method specified when the System.Threading.Timer was constructed.</param>
        /// <param name="period">The time interval between invocations of the callback method specified when the System.Threading.Timer was constructed.</param>
        public void StartPeriodic(TimeSpan dueTime, TimeSpan period)
        {
            if (dueTime < TimeSpan.Zero)
            {
                throw new ArgumentException("dueTime must be >= 0. Use Stop() if your intention was to stop the timer.");
            }

            // Zero or infinite periods are rejected here because they turn the timer into a
            // one-shot. StartNonPeriodic covers that case.
            if (period <= TimeSpan.Zero)
            {
                throw new ArgumentException("period must be > 0. Use StartNonPeriodic() if your intention was to start a non-periodic timer.");
            }
            
            ChangeTimer(dueTime, period);
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        public void Stop()
        {
            ChangeTimer(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ThreadingTimerWrapper"/> is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ThreadingTimerWrapper"/> is disposed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if is disposed; otherwise, <c>false</c>.
        /// </value>
        public bool IsDisposed { get; private set; }
    }
}
