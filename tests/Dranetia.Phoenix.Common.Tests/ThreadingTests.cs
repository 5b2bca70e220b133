/*
 * Tests the threading helpers. ActionDelayer turns several calls inside its delay into one run of
 * the last action, passing it the number of calls. ActionScheduler has its next run scheduled once
 * an async first action completes. AsyncGate lets one waiter through each time it opens.
 * CancellationGate cancels the current holder's token when a new waiter arrives.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Threading;
using Xunit;

// One test class at a time: Mono 6.8 on arm64 now and then fails when several threads first load the same assemblies at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dranetia.Phoenix.Common.Tests
{
    public class ThreadingTests
    {
        [Fact]
        public async Task ActionDelayerRunsOnlyTheLastActionWithTheCountOfCalls()
        {
            // A concurrent queue because the actions run on the delayer's timer while the test
            // reads the results.
            var runs = new System.Collections.Concurrent.ConcurrentQueue<string>();
            using (var delayer = new ActionDelayer(TimeSpan.FromMilliseconds(200), dispatchOnUiThread: false))
            {
                // All three calls fall inside the 200 ms delay, so only the last action runs, and
                // it receives 3 as the count.
                delayer.Execute(count => runs.Enqueue("first " + count));
                delayer.Execute(count => runs.Enqueue("second " + count));
                delayer.Execute(count => runs.Enqueue("third " + count));

                // Waits for the first run (the timer can be late on a busy machine).
                for (var i = 0; i < 100 && runs.IsEmpty; i++)
                    await Task.Delay(100);
                Assert.Equal(new[] { "third 3" }, runs);

                // Stop comes before this call's 200 ms delay ends, so the 500 ms wait checks that
                // the pending action never runs.
                delayer.Execute(count => runs.Enqueue("again " + count));
                delayer.Stop();
                await Task.Delay(500);
                Assert.Equal(new[] { "third 3" }, runs);
            }
        }

        [Fact]
        public async Task ActionSchedulerStartsWhenTheFirstActionEndsOnAnotherThread()
        {
            // The one-hour interval keeps a second run from starting during the test, so only the
            // scheduling state is observed.
            var scheduler = new ActionScheduler(System.Reactive.Concurrency.Scheduler.Default, TimeSpan.FromHours(1));
            await Task.Run(() => scheduler.Start(async token =>
            {
                var done = new TaskCompletionSource<bool>();
                // The first action completes on a new thread after 100 ms, so its continuation
                // does not resume on the thread that called Start.
                new Thread(() => { Thread.Sleep(100); done.SetResult(true); }).Start();
                await done.Task;
            }));

            // A run is scheduled after the first action ends; Stop clears it.
            Assert.True(scheduler.IsActionScheduled());
            scheduler.Stop();
            Assert.False(scheduler.IsActionScheduled());
        }

        [Fact]
        public async Task AsyncGateLetsOneWaiterThroughPerOpening()
        {
            using (var gate = new AsyncGate(false))
            {
                // The gate starts closed, so a 50 ms wait fails with TimeoutException.
                await Assert.ThrowsAsync<TimeoutException>(() => gate.WaitForGateToOpen(TimeSpan.FromMilliseconds(50)));

                gate.OpenGate();
                await gate.WaitForGateToOpen(TimeSpan.FromSeconds(5));
                // The single opening was used by the previous waiter, so the gate is closed again.
                await Assert.ThrowsAsync<TimeoutException>(() => gate.WaitForGateToOpen(TimeSpan.FromMilliseconds(50)));
            }
        }

        [Fact]
        public async Task CancellationGateCancelsTheHolderWhenANewWaiterArrives()
        {
            using (var gate = new CancellationGate(true))
            {
                // The gate starts open, so the first wait completes at once with a live token.
                CancellationToken first = await gate.WaitForGateToOpen(TimeSpan.FromSeconds(5));
                Task<CancellationToken> second = gate.WaitForGateToOpen(TimeSpan.FromSeconds(5));

                // The second wait cancels the first holder's token but stays pending until
                // OpenGate, then gets a token that is not cancelled.
                Assert.True(first.IsCancellationRequested);
                Assert.False(second.IsCompleted);

                gate.OpenGate();
                CancellationToken secondToken = await second;
                Assert.False(secondToken.IsCancellationRequested);
            }
        }
    }
}
