/*
 * Checks that DialogTaskScheduler runs a task on a thread whose Dispatcher loop is running, and
 * that Dispose then returns. Every await is bounded by EndsWithin, so a hang fails the test after
 * ten seconds instead of blocking it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Threading;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class DispatcherTaskSchedulerTests
    {
        /// <summary>
        /// Task.WhenAny returns whichever task completes first, so comparing it by reference with
        /// task gives true only when task beats the delay.
        /// </summary>
        private static async Task<bool> EndsWithin(Task task, int seconds) =>
            await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(seconds))) == task;

        [Fact]
        public async Task DispatcherTaskSchedulerRunsTasksOnItsRunningDispatcherAndEndsOnDispose()
        {
            var scheduler = new DispatcherTaskScheduler();

            // The task posts to the dispatcher of its own thread, which runs the post only while its loop runs.
            var posted = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var task = Task.Factory.StartNew(
                () => Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => posted.SetResult(true))),
                CancellationToken.None, TaskCreationOptions.None, scheduler);

            Assert.True(await EndsWithin(task, 10));
            Assert.True(await EndsWithin(posted.Task, 10));
            // Dispose runs on a pool thread so that if it blocks, the ten-second bound still
            // reports the hang.
            Assert.True(await EndsWithin(Task.Run(() => scheduler.Dispose()), 10));
        }
    }
}
