using System.Threading.Tasks;
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Threading
{
    public class DispatcherTaskScheduler : StaTaskScheduler
    {
        public DispatcherTaskScheduler() : base(numberOfThreads: 1)
        {
            // Dispatcher.Run starts a message loop on the scheduler's single STA thread and
            // returns only when that dispatcher shuts down.
            QueueTask(new Task(() =>
            {
                Dispatcher.Run();
            }));
        }

        public override void Dispose()
        {
            QueueTask(new Task(() =>
            {
                Dispatcher.CurrentDispatcher.InvokeShutdown();
            }));

            base.Dispose();
        }
    }
}
