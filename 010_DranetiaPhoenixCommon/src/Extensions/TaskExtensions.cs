using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Helpers on tasks.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Lets the task run on without waiting for it; its failure is logged with the caller's
        /// place instead of going unobserved.
        /// </summary>
        public static async void RunAsync(this Task task, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.WarnException("A task run without waiting failed.", ex, callerPath, callerMember, callerLine);
            }
        }

        /// <summary>Waits for the task, or throws <see cref="TimeoutException"/> when it takes longer than <paramref name="timeout"/>.</summary>
        public static async Task TimeoutAfter(this Task task, TimeSpan timeout)
        {
            if (await Task.WhenAny(task, Task.Delay(timeout)).ConfigureAwait(false) != task)
                throw new TimeoutException($"The task did not finish within {timeout}.");

            await task.ConfigureAwait(false);
        }
    }
}
