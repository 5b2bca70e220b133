using System;
using System.Windows.Input;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Interfaces;

namespace Dranetia.Phoenix.Common.Dialogs
{
    /// <summary>
    /// ViewModel class for the <see cref="ShutdownConfirmationDialog"/> dialog.
    /// </summary>
    /// <seealso cref="T:GalaSoft.MvvmLight.ViewModelBase" />
    public class ShutdownConfirmationDialogViewModel : ConfirmationDialogViewModel
    {
        private ICloseable _delayedCloseable;

        private bool _isShutdownInProgress;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is shut down in progress.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is shut down in progress; otherwise, <c>false</c>.
        /// </value>
        public bool IsShutdownInProgress
        {
            get => _isShutdownInProgress;
            set => Set(ref _isShutdownInProgress, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShutdownConfirmationDialogViewModel"/> class.
        /// </summary>
        public ShutdownConfirmationDialogViewModel()
        {
        }

        /// <summary>
        /// Cleanups this instance.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();

            // Dropping the window reference means a pending timer tick will not close a window
            // after cleanup.
            _delayedCloseable = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShutdownConfirmationDialogViewModel"/> class.
        /// </summary>
        /// <param name="dialogTitle">The dialog title.</param>
        /// <param name="dialogText">The dialog text.</param>
        /// <param name="buttons">Optional array of buttons to display on the dialog.
        /// If not provided, a single Ok button will be shown.</param>
        public ShutdownConfirmationDialogViewModel(string dialogTitle, string dialogText, params DialogButtonModel[] buttons)
            : base(dialogTitle, dialogText, buttons)
        {
        }

        #region Commands

        /// <summary>
        /// Executes the command of the clicked button.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <param name="window">The window.</param>
        protected override void ExecuteButtonCommand(DialogButtonModel button, ICloseable window)
        {
            ClickedButton = button;
            ICommand executeCommand = null;
            var autoClosesDialog = true;
            if (button != null)
            {
                executeCommand = button.Command;
                autoClosesDialog = button.AutoClosesDialog;
            }

            // Check the AutoClose flag
            if (autoClosesDialog)
            {
                // Exit is recognised by comparing the button text with the localized resource, so
                // a button whose text differs from that string closes at once.
                if (ClickedButton?.Text == Resources.PhoenixStrings.ExitButton)
                {
                    IsShutdownInProgress = true;
                    _delayedCloseable = window;
                    // The window stays open up to 15 seconds after Exit, showing the
                    // shutdown-in-progress state, unless CloseDialog runs earlier.
                    StartAlternativeWindowExit();
                }
                else
                {
                    window?.Close();
                }
            }

            // The command runs after the close decision, so for a normal button the window may
            // already be closed when it executes.
            if (executeCommand != null && executeCommand.CanExecute(button.CommandArg))
            {
                executeCommand.Execute(button.CommandArg);
            }
        }

        private void StartAlternativeWindowExit()
        {
            var timer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(15)
            };

            timer.Tick += TimerTick;

            timer.Start();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            var timer = (DispatcherTimer)sender;
            timer.Stop();
            // The handler is detached and the timer stopped so it fires only once and nothing
            // keeps the view model alive through it.
            timer.Tick -= TimerTick;

            CloseDialog();
        }

        /// <summary>
        /// Public so the shutdown path can close the dialog before the timer ends; clearing the
        /// field makes a later tick or second call do nothing.
        /// </summary>
        public void CloseDialog()
        {
            _delayedCloseable?.Close();
            _delayedCloseable = null;
        }
        #endregion
    }
}
