/*
 * Tests that a click on a dialog button before auto-dismiss fires leaves only that button's
 * command run and that button recorded as clicked. The first test uses
 * ConfirmationDialogViewModel's own timer and waits past it. The second gives
 * AutoDismissConfirmationViewModel a ManualSchedulerFactory, so the test fires the timeout itself
 * with Elapse right after the click.
 */
using System;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Dialogs;
using Dranetia.Phoenix.Common.Threading;
using GalaSoft.MvvmLight.Command;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class AutoDismissDialogTests
    {
        // Hands out a delayer whose delay ends when the test says so.
        private class ManualSchedulerFactory : ISchedulerFactory, IActionDelayer
        {
            /// <summary>
            /// The action handed over by the last Execute call; null means no delay is pending,
            /// which IsRunning reports.
            /// </summary>
            private Action<int> _action;

            /// <summary>
            /// Runs the stored action with 1 as its argument, as though the delay ran out; after
            /// Stop or before any Execute it does nothing.
            /// </summary>
            public void Elapse() => _action?.Invoke(1);

            /// <summary>
            /// Every delay request returns this same object, whatever delay or mode is asked for,
            /// so one Elapse call fires all of them.
            /// </summary>
            public IActionDelayer GetActionDelayer(TimeSpan delay, bool throttleMode = false, bool dispatchOnUiThread = true) => this;
            /// <summary>
            /// The tests need no schedulers, so asking for any of them throws.
            /// </summary>
            public IScheduler GetUIScheduler() => throw new NotSupportedException();
            public IScheduler GetNewThreadScheduler(string threadName) => throw new NotSupportedException();
            public IScheduler GetThreadPoolScheduler() => throw new NotSupportedException();
            public IScheduler GetEventLoopScheduler(string threadName) => throw new NotSupportedException();
            public IScheduler GetPersistentScheduler(SchedulerName schedulerName) => throw new NotSupportedException();

            public bool IsRunning => _action != null;
            public void Execute(Action<int> action) => _action = action;
            /// <summary>
            /// The parameterless action is wrapped to ignore the int, so Elapse can fire both
            /// overloads alike.
            /// </summary>
            public void Execute(Action action) => _action = _ => action();
            public void Stop() => _action = null;
            public void Dispose() => Stop();
        }

        [Fact]
        public async Task ConfirmationDialogAutoDismissKeepsTheButtonTheUserClickedFirst()
        {
            var runs = new System.Collections.Concurrent.ConcurrentQueue<string>();
            var yes = new DialogButtonModel("Yes", new RelayCommand(() => runs.Enqueue("Yes")));
            var no = new DialogButtonModel("No", new RelayCommand(() => runs.Enqueue("No")));
            var viewModel = new ConfirmationDialogViewModel("Title", "Text", true, yes, no);

            // Button2 is the "No" button, clicked before the timer fires.
            viewModel.Button2Command.Execute(null);
            // The auto-dismiss timer fires 3 s after the view model is made.
            await Task.Delay(TimeSpan.FromSeconds(4.5));

            // A single "No" in runs shows the timeout ran no command after the click.
            Assert.Equal(new[] { "No" }, runs);
            Assert.Same(viewModel.Button2, viewModel.ClickedButton);
        }

        [Fact]
        public void AutoDismissConfirmationKeepsTheCancelTheUserClickedFirst()
        {
            var runs = new System.Collections.Generic.List<string>();
            var factory = new ManualSchedulerFactory();
            var cancel = new DialogButtonCancel("Cancel", new RelayCommand(() => runs.Add("Cancel")));
            var viewModel = new AutoDismissConfirmationViewModel("Title", "Text", TimeSpan.FromSeconds(5), factory,
                new DialogButtonModel("Confirm", new RelayCommand(() => runs.Add("Confirm"))), cancel);

            viewModel.CancelButtonCommand.Execute(null);
            // Fires the timeout after Cancel was clicked; a Confirm or a second Cancel in runs
            // would mean the timeout ran a command as well.
            factory.Elapse();

            Assert.Equal(new[] { "Cancel" }, runs);
            Assert.Same(cancel, viewModel.ClickedButton);
            // Cancel was the clicked button, so the dialog result is false.
            Assert.False(viewModel.DialogResult);
        }
    }
}
