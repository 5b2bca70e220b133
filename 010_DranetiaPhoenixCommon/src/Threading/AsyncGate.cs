using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Act as a gate that can be synchronously opened and closed then async awaited by multiple Tasks.
    /// </summary>
    /// <remarks>
    /// Gate cannot be opened and closed concurrently using the async methods.
    /// Gate can be synchronously opened and closed concurrently with async call.
    /// Client must guarantee that calls to OpenGate and CloseGate are not concurrent.
    /// </remarks>
    public class AsyncGate : IDisposable
    {
        private readonly AutoResetEvent _gate;

        /// <summary>Initializes a new instance of the <see cref="AsyncGate"/> class.</summary>
        /// <param name="initialStateIsOpen">Indicates if the initial gate state is open.</param>
        public AsyncGate(bool initialStateIsOpen)
        {
            // An AutoResetEvent lets one waiter through per Set and then closes again by itself,
            // so each OpenGate releases a single waiting caller.
            _gate = new AutoResetEvent(initialStateIsOpen);
        }

        /// <summary>Waits asynchronously for the gate to get opened before returning.</summary>
        /// <param name="maxWait">The maximum time to wait.</param>
        public Task WaitForGateToOpen(TimeSpan maxWait)
        {
            // The wait blocks a thread-pool thread rather than the caller's thread, for up to
            // maxWait.
            return Task.Run(() =>
                            {
                                try
                                {
                                    // A maxWait of Timeout.InfiniteTimeSpan waits with no time
                                    // limit.
                                    if (!_gate.WaitOne(maxWait))
                                    {
                                        // Thrown inside Task.Run, so it faults the returned task
                                        // instead of reaching the caller directly.
                                        throw new TimeoutException("Operation timed-out waiting for gate.");
                                    }
                                }
                                catch (ObjectDisposedException)
                                {
                                    //nop
                                }
                            });
        }

        /// <summary>Synchronously wait for the gate to get opened before returning.</summary>
        public void WaitForGateToOpenSync()
        {
            // If the gate has already been disposed, this returns as though the gate had opened.
            try
            {
                _gate.WaitOne();
            }
            catch (ObjectDisposedException)
            {
                //nop
            }
        }

        /// <summary>Open the gate.</summary>
        public void OpenGate()
        {
            try
            {
                _gate.Set();
            }
            catch (ObjectDisposedException)
            {
                //nop
            }
        }

        /// <summary>Close the gate.</summary>
        public void CloseGate()
        {
            try
            {
                _gate.Reset();
            }
            catch (ObjectDisposedException)
            {
                //nop
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Waits that start after this call return at once, because every member swallows
            // ObjectDisposedException.
            _gate.Dispose();
        }
    }
}
