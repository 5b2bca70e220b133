using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// A disposable object, which wraps a thread, which executes upon receipt of a signal
    /// </summary>
    public class SignalThread : IDisposable
    {
        /// <summary>
        /// Starts closed, so the loop blocks until the first Signal.
        /// </summary>
        private readonly AsyncGate _gate = new AsyncGate(false);
        private bool _isDisposed;
        private bool _isStarted;
        private readonly CancellationTokenSource _loopCancellationSource;
        private readonly TaskCompletionSource<bool> _threadStarted;
        private readonly Func<Task> _action;

        /// <summary>
        /// Raised after the action is executed
        /// </summary>
        public event EventHandler<TaskExecutedEventArgs<Task>> TaskExecuted;


        /// <summary>
        /// Task that completes once Start has been called.
        /// </summary>
        public Task StartTask 
        {
            get { return _threadStarted.Task; }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="action">The action to perform whenever we are awakened</param>
        public SignalThread(Func<Task> action)
        {
            _loopCancellationSource = new CancellationTokenSource();
            _threadStarted = new TaskCompletionSource<bool>();
            _action = action;
        }


        /// <summary>
        /// Spawn the thread
        /// </summary>
        public void Start()
        {
            if (_isStarted)
            {
                return;
            }

            if (_isDisposed)
            {
                throw new ObjectDisposedException(nameof(SignalThread), "Cannot re-start a disposed SignalThread.");
            }

            _isStarted = true;
            // StartTask completes here, before the loop has run even once.
            _threadStarted.TrySetResult(true);

            Task.Run(() => Loop().RunAsync());
        }


        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            // Flags are set first so that from here on Signal is a no-op and Start throws.
            _isDisposed = true;
            _isStarted = false;

            // Kill the loop
            _loopCancellationSource.Cancel();

            // Wake the loop (so it becomes aware of loop cancel request)
            _gate.Dispose();

            // Free cancellation source
            _loopCancellationSource.Dispose();
        }


        /// <summary>
        /// Wake the thread
        /// </summary>
        public void Signal()
        {
            if (_isDisposed)
            {
                return;
            }
            // Signal after Dispose is silently ignored, but Signal before Start throws.
            if (!_isStarted)
            {
                throw new InvalidOperationException("Start must be called prior to signaling");
            }
            _gate.OpenGate();
        }


        private async Task Loop()
        {
            // Checked only between passes; an action already running always runs to the end.
            while (!_loopCancellationSource.IsCancellationRequested)
            {
                // Blocks a pool thread synchronously until Signal opens the gate.
                _gate.WaitForGateToOpenSync();

                Stopwatch resultTimer = null;
                try
                {
                    var resultTask = Task.CompletedTask;
                    resultTimer = Stopwatch.StartNew();
                    try
                    {
                        // A synchronous throw and a faulted task both end up as a faulted result,
                        // so TaskExecuted is raised on every pass and an exception never ends the
                        // loop.
                        resultTask = _action();
                        await resultTask;
                    }
                    catch (Exception ex)
                    {
                        resultTask = Task.FromException(ex);
                    }
                    // The duration covers the synchronous part of the action and the awaited task
                    // together.
                    OnTaskExecuted(resultTask, resultTimer.Elapsed);
                }
                finally
                {
                    resultTimer?.Stop();
                }
            }
        }


        private void OnTaskExecuted(Task result, TimeSpan duration)
        {
            // Copied to a local so an unsubscribe on another thread between the check and the call
            // can't null it.
            var handler = TaskExecuted;
            if (handler != null)
            {
                handler(this, new TaskExecutedEventArgs<Task>(result, duration));
            }
        }
    }
}
