using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace Dranetia.Phoenix.Common.Processes
{
	/// <summary>
	/// Monitors an IProcess object and invokes an action when a process exits.
	/// </summary>
	/// <remarks>
	/// Exit notifications are observed and subscribed on the scheduler passed to the constructor.
	/// </remarks>
	public class ProcessExitMonitor
	{
		private readonly Action _onProcessExit;
		private readonly IScheduler _scheduler;
		private IDisposable _exitSubscription = Disposable.Empty;
		private bool _fired;
		private IProcess _process;

		public ProcessExitMonitor(Action onProcessExit, IScheduler scheduler)
		{
			_onProcessExit = onProcessExit ?? throw new ArgumentNullException("onProcessExit");
			_scheduler = scheduler ?? throw new ArgumentNullException("scheduler");
		}

		/// <summary>
		/// Starts monitoring a specific process.
		/// </summary>
		/// <param name="process">Can be null. In this case, the exit action is immediately invoked.</param>
		public void Start(IProcess process)
		{
			if (process == null)
			{
				FireOnce();
				return;
			}

			_process = process;
			// Exit counts as ended when the sequence completes, and its values are ignored.
			// Subscribing before the HasExited check means an exit in between is still caught.
			_exitSubscription = _process.Exit.ObserveOn(_scheduler).SubscribeOn(_scheduler).Subscribe(p => { }, FireOnce);
			if (process.HasExited)
				FireOnce();
		}

		public void Stop()
		{
			if (_process == null)
				throw new InvalidOperationException("Can't stop the process monitor because it isn't monitoring a process.");

			_exitSubscription.Dispose();
		}

		private void FireOnce()
		{
			// The completion and the HasExited check can both call this. The flag is never reset,
			// so a restarted monitor stays silent.
			if (_fired)
				return;
			_fired = true;

			_onProcessExit();
		}
	}
}
