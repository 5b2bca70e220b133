using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// This is a gate which can operate like a semaphore; a waiter which has been preempted by a later
    /// waiter is cancelled, unless it is marked as not preemptable.
    /// </summary>
    public class CancellationGate : IDisposable
    {
        /// <summary>
        /// Each call to WaitForGateToOpen takes a new id, and only the waiter with the latest id
        /// keeps the gate once through, unless it opted out of preemption.
        /// </summary>
        private readonly AsyncGate _gate;
        private volatile int _exclusiveWaiterId;
        private volatile CancellationTokenSource _cancellationTokenSource;

        public CancellationGate(bool initialStateIsOpen)
        {
            _gate = new AsyncGate(initialStateIsOpen);
        }

        public async Task<CancellationToken> WaitForGateToOpen(TimeSpan maxWait, bool cannotBePreempted = false)
        {
            // Taking the next id marks every earlier waiter as preempted; they find out only after
            // passing the gate.
            var waiterId = Interlocked.Increment(ref _exclusiveWaiterId);

            try
            {
                // Cancels the token held by the current holder, so its work is told to stop as
                // soon as a newer waiter arrives.
                _cancellationTokenSource?.Cancel();
            }
            catch (ObjectDisposedException)
            {
                // Ignore this one; it's a race condition that occurs under very, very specific conditions
            }

            await _gate.WaitForGateToOpen(maxWait);

            // Each pass gets a fresh source and the previous holder's source is disposed here,
            // which is how the Cancel above can meet a disposed source.
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = new CancellationTokenSource();

            // If the waiter has been preempted, and isn't allowed to preemt other tasks, release the gate and cancel
            if (waiterId != _exclusiveWaiterId && !cannotBePreempted)
            {
                // NOTE - This will open the gate for future tasks (not this one). This is intentional; it allows another
                // waiter a chance to get in the gate ahead of this one, since this one has been preempted.
                OpenGate();

                throw new TaskCanceledException("This waiter has been preempted");
            }

            // The holder should watch this token; a later waiter or Cancel cancels it.
            return _cancellationTokenSource.Token;
        }

        public void OpenGate()
        {
            // Dropping the source before opening leaves the next arrival nothing to cancel.
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;

            _gate.OpenGate();
        }

        public void Cancel()
        {
            // Eliminate current waiter from future consideration
            _exclusiveWaiterId++;

            _cancellationTokenSource?.Cancel();
        }

        public void Dispose()
        {
            _gate.Dispose();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
        }
    }
}
