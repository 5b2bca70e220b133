/*
 * Runs a start action at construction and a stop action on disposal, so a using block brackets
 * code between the two.
 */
using System;

namespace Dranetia.Phoenix.Common.Reactive
{
    public class StartStopDisposable : IDisposable
    {
        private readonly Action _stopAction;

        public StartStopDisposable(Action startAction, Action stopAction)
        {
            if (startAction == null)
            {
                throw new ArgumentNullException("startAction");
            }

            if (stopAction == null)
            {
                throw new ArgumentNullException("stopAction");
            }

            _stopAction = stopAction;

            // Runs after both null checks, so a missing stop action is caught before anything has
            // started.
            startAction();
        }

        public void Dispose()
        {
            _stopAction();
        }
    }
}
