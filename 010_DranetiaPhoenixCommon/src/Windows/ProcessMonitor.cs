/*
 * Runs a process launch through an action scheduler. The scheduled action passes the scheduler's
 * cancellation token to a caller-supplied condition, which decides whether to launch; if it
 * agrees, the executable is started through ProcessAsUser. Querying, stopping and disposing all
 * pass straight to the scheduler.
 */
using Dranetia.Phoenix.Common.Threading;
using System;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Windows
{
    public class ProcessMonitor : IDisposable, IProcessMonitor
    {
        private readonly IActionScheduler _actionScheduler;

        public ProcessMonitor(IActionScheduler actionScheduler)
        {
            if (actionScheduler == null)
            {
                throw new ArgumentNullException();
            }
            _actionScheduler = actionScheduler;
        }

        public async Task StartOrEnsureProcessIsRunning(string processPath, Func<CancellationToken, bool> processStartCondition)
        {
            await _actionScheduler.Start(cancel =>
            {
                if (processStartCondition(cancel))
                {
                    ProcessAsUser.Launch(processPath);
                }

                // The action yields no value; Unit.Default only completes the task the scheduler
                // expects, whether or not a launch happened.
                return Task.FromResult(Unit.Default);
            });
        }

        public bool IsProcessBeingMonitered()
        {
            return _actionScheduler.IsActionScheduled();
        }

        public void Stop()
        {
            _actionScheduler.Stop();
        }

        public void Dispose()
        {
            _actionScheduler.Dispose();
        }
    }
}
