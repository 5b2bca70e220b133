using NLog;
using System;
using System.Threading.Tasks;

namespace IxdeNor.Extensions
{
    /// <summary>
    /// Provides public extensions to the Task class
    /// </summary>
    public static class TaskExtensions
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Awaits the task and tells whether it ran to its end: false when it was cancelled.
        /// </summary>
        public static async Task<bool> RunAsyncTest(this Task me)
        {
            try
            {
                await me;
                return true;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
        }

        /// <summary>
        /// Run and forget a task without awaiting it; a fault is logged.
        /// </summary>
        public static void RunAsync(this Task me)
        {
            me.ContinueWith(t => Log.Error(t.Exception, "Threw in a task that was run without awaiting"), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
