namespace DalriMex.Extensions
{
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// Provides pubulic extensions to the Task/Async class
	/// </summary>
	public static class TaskExtensions
	{
		/// <summary>
		/// Run and forget a task v2 (not working todate without this call)
		/// </summary>
		/// <param name="func">Task to run</param>
		public static void RunAsync(Func<Task> func)
		{
			// The task is started and dropped, so any exception from func is never observed by the
			// caller.
			var nonAwaitedTask = Task.Run(async () => await func());
		}

		/// <summary>
		/// Wait until something is done or a timeout is met
		/// </summary>
		/// <param name="func">Lambda to determine status</param>
		/// <param name="timeout">Max time to wait</param>
		/// <returns>True if wait was successful, false if times out</returns>
		public static async Task <bool> WaitForTruth(this Func<bool> func, TimeSpan timeout)
		{
			var startTime = DateTime.Now;
			var isTruth = false;

			do
			{
				// The condition is first checked only after a 200 ms delay, so even a condition
				// already true costs one delay.
				await Task.Delay(TimeSpan.FromMilliseconds(200));

				isTruth = func();
			}
			while (!isTruth && (startTime.AddMilliseconds(timeout.TotalMilliseconds) > DateTime.Now));

			return isTruth;
		}

		/// <summary>
		/// Run and forget a task without awaiting it
		/// </summary>
		/// <param name="me">Calling object</param>
		public static void RunAsync(this Task me)
		{
		}
	}
}
