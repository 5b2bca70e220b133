/*
 * Pauses a dispatcher timer while held: constructing stops it, and disposing starts it again.
 */
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Reactive
{
    public class DispatcherTimerPauseDisposable : StartStopDisposable
    {
        public DispatcherTimerPauseDisposable(DispatcherTimer timer)
            : base(timer.Stop, timer.Start)
        {
            // no-op
        }
    }
}
