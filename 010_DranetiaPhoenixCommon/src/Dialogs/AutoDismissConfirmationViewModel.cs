namespace Dranetia.Phoenix.Common.Dialogs
{
    using System;
    using Threading;

    /// <summary>
    /// This class is used for binding the values to the dialog which is automatically dismissed after a determined amount of time.
    /// </summary>
    public class AutoDismissConfirmationViewModel : ConfirmationDialogViewModel
    {
        #region Constructors and Destructors

        public AutoDismissConfirmationViewModel(
            string dialogTitle,
            string dialogText,
            TimeSpan autoDismissTime,
            ISchedulerFactory schedulerFactory,
            DialogButtonModel confirmButton,
            DialogButtonModel cancelButton)
            : base(dialogTitle, dialogText, cancelButton, confirmButton)
        {
            // The timer starts in the constructor, so the delay counts from view model creation,
            // not from when the dialog is shown.
            ScheduleDelayer(autoDismissTime, schedulerFactory);
        }

        public AutoDismissConfirmationViewModel(
            string dialogTitle,
            string dialogText,
            TimeSpan autoDismissTime,
            ISchedulerFactory schedulerFactory)
            : base(dialogTitle, dialogText)
        {
            ScheduleDelayer(autoDismissTime, schedulerFactory);
        }

        #endregion Constructors and Destructors

        private void ScheduleDelayer(TimeSpan autoDismissTime, ISchedulerFactory schedulerFactory)
        {
            // Rejects zero, negative and sub-millisecond delays; e.g. 0.5 ms throws.
            if (autoDismissTime.TotalMilliseconds < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(autoDismissTime));
            }

            var closeViewDelayer = schedulerFactory.GetActionDelayer(autoDismissTime, false, true);

            closeViewDelayer.Execute(() =>
            {
                // When the delay elapses, Button1Command runs as if its button had been pressed,
                // unless the user has clicked a button first. The delayer is then disposed.
                if (ClickedButton == null)
                {
                    Button1Command.Execute(null);
                }
                closeViewDelayer.Dispose();
            });
        }
    }
}
