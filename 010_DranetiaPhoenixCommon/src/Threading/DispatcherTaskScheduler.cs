using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Threading
{
    public class DispatcherTaskScheduler : StaTaskScheduler
    {
        private readonly Dispatcher _dispatcher;

        public DispatcherTaskScheduler() : base(numberOfThreads: 1)
        {
            // Dispatcher.Run starts a message loop on the scheduler's single STA thread and
            // returns only when that dispatcher shuts down, so the tasks after it are posted to
            // that dispatcher.
            var dispatcher = new TaskCompletionSource<Dispatcher>();
            new Task(() =>
            {
                dispatcher.SetResult(Dispatcher.CurrentDispatcher);
                Dispatcher.Run();
            }).Start(this);
            _dispatcher = dispatcher.Task.Result;
        }

        protected override void QueueTask(Task task)
        {
            if (_dispatcher == null)
                base.QueueTask(task);
            else
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => TryExecuteTask(task)));
        }

        public override void Dispose()
        {
            new Task(() =>
            {
                Dispatcher.CurrentDispatcher.InvokeShutdown();
            }).Start(this);

            base.Dispose();
        }
    }
}
