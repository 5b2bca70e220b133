namespace Dranetia.Phoenix.Common.Dialogs
{
    using GalaSoft.MvvmLight.Command;
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Interfaces;
    using Dranetia.Phoenix.Common.Resources;
    using Dranetia.Phoenix.Common.Threading;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Timers;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Holds up to three buttons plus a separate cancel button, each with its own command, and
    /// raises CloseDialogEvent when a closing button runs. SetButtons is the only place the buttons
    /// and their commands are assigned.
    /// </summary>
    public class ConfirmationDialogViewModel : DialogViewModelBase
    {
        #region Private Members
        private ICommand _button1Command;
        private ICommand _button2Command;
        private ICommand _button3Command;
        private ICommand _cancelButtonCommand;
        private DialogButtonModel _button1;
        private DialogButtonModel _button2;
        private DialogButtonModel _button3;
        private DialogStatus _dialogStatus;
        private bool _doNotShowThisWarning;
        private DialogButtonModel _cancelButton;
        private IList<DialogButtonModel> _buttons;
        private string _warningKey;
        private string _doNotShowWarningMessage;
        private bool _isCheckBoxVisible;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the Button1 Command.
        /// </summary>
        public ICommand Button1Command
        {
            get { return _button1Command; }
            private set { Set(ref _button1Command, value); }
        }

        /// <summary>
        /// Gets the Button2 Command.
        /// </summary>
        public ICommand Button2Command
        {
            get { return _button2Command; }
            private set { Set(ref _button2Command, value); }
        }

        /// <summary>
        /// Gets the Button3 Command.
        /// </summary>
        public ICommand Button3Command
        {
            get { return _button3Command; }
            private set { Set(ref _button3Command, value); }
        }

        /// <summary>
        /// Gets the CancelButton Command.
        /// </summary>
        public ICommand CancelButtonCommand
        {
            get { return _cancelButtonCommand; }
            private set { Set(ref _cancelButtonCommand, value); }
        }

        /// <summary>
        /// Execute after window content is rendered.
        /// </summary>
        public virtual void OnContentRendered()
        {
        }

        /// <summary>
        /// Gets the Button1.
        /// </summary>
        public DialogButtonModel Button1
        {
            get { return _button1; }
            private set { Set(ref _button1, value); }
        }

        /// <summary>
        /// Gets the Button2.
        /// </summary>
        public DialogButtonModel Button2
        {
            get { return _button2; }
            private set { Set(ref _button2, value); }
        }

        /// <summary>
        /// Gets the Button3.
        /// </summary>
        public DialogButtonModel Button3
        {
            get { return _button3; }
            private set { Set(ref _button3, value); }
        }

        /// <summary>
        /// Gets the CancelButton.
        /// </summary>
        public DialogButtonModel CancelButton
        {
            get { return _cancelButton; }
            private set { Set(ref _cancelButton, value); }
        }

        /// <summary>
        /// Gets all the buttons of the dialog, in the order it was built with (the cancel button
        /// in its place), for views that list them.
        /// </summary>
        public IList<DialogButtonModel> Buttons
        {
            get { return _buttons; }
            private set { Set(ref _buttons, value); }
        }

        /// <summary>
        /// Gets the WarningKey.
        /// </summary>
        public string WarningKey
        {
            get { return _warningKey; }
            private set { Set(ref _warningKey, value); }
        }

        /// <summary>
        /// Gets Set the message displayed next to the 'Do not show this warning again' checkbox.
        /// </summary>
        public string DoNotShowWarningMessage
        {
            get
            {
                return _doNotShowWarningMessage;
            }

            set
            {
                Set(ref _doNotShowWarningMessage, value);
            }
        }

        /// <summary>
        /// Gets Set visibility of checkbox used to show or not show the warning message.
        /// </summary>
        public bool IsCheckBoxVisible
        {
            get
            {
                return _isCheckBoxVisible;
            }

            set
            {
                Set(ref _isCheckBoxVisible, value);
            }
        }

        /// <summary>
        /// Gets Set to true when we want to permanently save a preference to not show this warning again.
        /// </summary>
        public bool DoNotShowThisWarning
        {
            get
            {
                return _doNotShowThisWarning;
            }

            set
            {
                Set(ref _doNotShowThisWarning, value);
            }
        }

        /// <summary>
        /// Gets the status of the dialog.
        /// </summary>
        public DialogStatus DialogStatus
        {
            get
            {
                return _dialogStatus;
            }

            set
            {
                Set(ref _dialogStatus, value);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogViewModel" /> class.
        /// </summary>
        public ConfirmationDialogViewModel()
        {
            // This is the default message we will display.
            DoNotShowWarningMessage = PhoenixStrings.DoNotShowThisWarningCheckBox;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogViewModel" /> class.
        /// </summary>
        /// <param name="dialogTitle">Title of the dialog.</param>
        /// <param name="dialogText">Secondary text of the dialog.</param>
        /// <param name="dialogWidth">Optional. Width of the dialog. Pass null for default.
        ///                           We include this here for backward compatibility. All future
        ///                           calls to this constructor should use the version that allows a dialog width
        ///                           to be set.</param>
        /// <param name="buttons">Optional. The buttons to display on the dialog. Pass nothing for an "OK" button.
        ///     The last "default" buttons are displayed as default ('Return' key) buttons. If the button's Click is null,
        ///     that button's a dialog closes</param>
        public ConfirmationDialogViewModel(
            string dialogTitle,
            string dialogText,
            double? dialogWidth,
            params DialogButtonModel[] buttons)
            : this()
        {
            DialogTitle = dialogTitle;
            DialogText = dialogText;
            if (dialogWidth != null)
            {
                DialogWidth = dialogWidth.Value;
            }
            else
            {
                // A caller-supplied width always wins. Without one, three or more buttons give 525
                // and fewer give 400. The count is of the buttons passed in, so an empty array
                // gets 400 for the default OK button.
                DialogWidth = (buttons.Length >= 3 ? ConfirmationDialog.THREE_BUTTON_WIDTH : ConfirmationDialog.DEFAULT_WIDTH); // Give 3-button dialogs more width
            }

            SetButtons(buttons);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogViewModel" /> class.
        /// </summary>
        /// <param name="dialogTitle">Title of the dialog.</param>
        /// <param name="dialogText">Secondary text of the dialog.</param>
        /// <param name="buttons">Optional. The buttons to display on the dialog. Pass nothing for an "OK" button.
        ///     The last "default" button is displayed as the default (enter-key) button.</param>
        public ConfirmationDialogViewModel(string dialogTitle, string dialogText, params DialogButtonModel[] buttons) :
            this(dialogTitle, dialogText, (string)null, buttons)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogViewModel" /> class.
        /// </summary>
        /// <param name="dialogTitle">Title of the dialog.</param>
        /// <param name="dialogText">Secondary text of the dialog.</param>
        /// <param name="dialogEmphasizedTitle">Additional alerting test.</param>
        /// <param name="buttons">Optional. The buttons to display on the dialog. Pass nothing for an "OK" button.
        ///     The last "default" button is displayed as the default (enter-key) button.</param>
        public ConfirmationDialogViewModel(string dialogTitle, string dialogText, string dialogEmphasizedTitle, params DialogButtonModel[] buttons) :
            this(dialogTitle, dialogText, (double?)null, buttons)
        {
            DialogEmphasizedTitle = dialogEmphasizedTitle;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogViewModel" /> class.
        /// </summary>
        /// <param name="dialogTitle">Title of the dialog.</param>
        /// <param name="dialogText">Secondary text of the dialog.</param>
        /// <param name="autoDismiss">Automatically Dismiss Dialog.</param>
        /// <param name="buttons">The buttons to display on the dialog.  Pass nothing for an "OK" button.
        /// The last "default" button is displayed as the default (enter-key) button.</param>
        public ConfirmationDialogViewModel(string dialogTitle, string dialogText, bool autoDismiss, params DialogButtonModel[] buttons) :
            this(dialogTitle, dialogText, buttons)
        {
            if (autoDismiss)
            {
                // Fires once, 3000 ms after construction rather than after the dialog is shown.
                // Nothing stops or disposes it, so it still fires if the user has already closed
                // the dialog; if the user has clicked a button by then, it does nothing.
                Timer autoDisposeTimer = new Timer()
                {
                    AutoReset = false,
                    Interval = 3000
                };

                // The timer raises Elapsed on a thread-pool thread, so the click is marshalled to
                // the UI dispatcher. It runs Button1Command, which is the first button after any
                // cancel button is taken out, not necessarily the default button.
                autoDisposeTimer.Elapsed += (s, ev) => DispatchHelper.DispatchIfNeeded(Application.Current, () =>
                {
                    if (ClickedButton == null)
                    {
                        Button1Command.Execute(null);
                    }
                });
                autoDisposeTimer.Start();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogViewModel" /> class.
        /// </summary>
        /// <param name="dialogTitle">Title of the dialog.</param>
        /// <param name="dialogText">Secondary text of the dialog.</param>
        /// <param name="dialogWidth">Optional. Width of the dialog. Pass null for default.
        ///                           We include this here for backward compatibility. All future
        ///                           calls to this constructor should use the version that allows a dialog width
        ///                           to be set.</param>
        /// <param name="warningKey">The identifier by which the user preference is saved, if the "Do not show this warning
        /// again" check box is selected.</param>
        /// <param name="buttons">Optional. The buttons to display on the dialog. Pass nothing for an "OK" button.
        /// The last "default" buttons are displayed as default ('Return' key) buttons. If the button's Click is null, 
        /// that button's a dialog closes</param>
        public ConfirmationDialogViewModel(
            string dialogTitle,
            string dialogText,
            double? dialogWidth,
            string warningKey,
            params DialogButtonModel[] buttons)
            : this(
            dialogTitle,
            dialogText,
            dialogWidth,
            buttons)
        {
            // The checkbox appears only when a key is given. Without one, DoNotShowThisWarning is
            // never backed by a key and the checkbox stays hidden.
            if (string.IsNullOrEmpty(warningKey) == false)
            {
                IsCheckBoxVisible = true;
                WarningKey = warningKey;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogViewModel" /> class.
        /// </summary>
        /// <param name="dialogTitle">Title of the dialog.</param>
        /// <param name="dialogText">Secondary text of the dialog.</param>
        /// <param name="dialogWidth">Optional. Width of the dialog. Pass null for default.
        ///                           We include this here for backward compatibility. All future
        ///                           calls to this constructor should use the version that allows a dialog width
        ///                           to be set.</param>
        /// <param name="warningKey">The identifier by which the user preference is saved, if the "Do not show this warning
        /// again" check box is selected.</param>
        /// <param name="doNotShowMessage">Do not show message next to the warning check box.</param>
        /// <param name="buttons">Optional. The buttons to display on the dialog. Pass nothing for an "OK" button.
        /// The last "default" buttons are displayed as default ('Return' key) buttons. If the button's Click is null,
        /// that button's a dialog closes</param>
        public ConfirmationDialogViewModel(
            string dialogTitle,
            string dialogText,
            double? dialogWidth,
            string warningKey,
            string doNotShowMessage,
            params DialogButtonModel[] buttons)
            : this(
            dialogTitle,
            dialogText,
            dialogWidth,
            buttons)
        {
            // Both values must be non-empty. If either is missing, the checkbox stays hidden and
            // the default message from the parameterless constructor is kept.
            if (warningKey.IsNullOrEmpty() == false && doNotShowMessage.IsNullOrEmpty() == false)
            {
                IsCheckBoxVisible = true;
                WarningKey = warningKey;
                DoNotShowWarningMessage = doNotShowMessage;
            }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Sets up the buttons on the dialog
        /// </summary>
        /// <param name="buttons">A collection of buttons.  If null or empty, we default to an "OK" button.</param>
        protected void SetButtons(params DialogButtonModel[] buttons)
        {
            // A null array from params becomes an empty list, which then receives the default OK
            // button.
            List<DialogButtonModel> buttonList = buttons?.ToList() ?? new List<DialogButtonModel>();
            if (buttonList == null || buttonList.Count == 0)
            {
                buttonList.Add(new DialogButtonDefault());
            }
            else if (buttonList.Count >= 4)
            {
                // Four or more buttons are rejected before any property changes, so the dialog
                // keeps its earlier buttons.
                throw new ArgumentOutOfRangeException($"A maximum of 3 buttons is supported.");
            }

            // Get the default button and the cancel button (and make sure there aren't two of either).
            DialogButtonModel defaultButton = null;
            DialogButtonModel cancelButton = null;
            foreach (DialogButtonModel button in buttonList)
            {
                // A button can be both default and cancel. Each flag is counted on its own, so one
                // button may fill both roles.
                if (button.DefaultButton)
                {
                    if (defaultButton != null)
                    {
                        throw new ArgumentException($"There can only be one default button.");
                    }

                    defaultButton = button;
                }

                if (button.CancelButton)
                {
                    if (cancelButton != null)
                    {
                        throw new ArgumentException($"There can only be one cancel button.");
                    }

                    cancelButton = button;
                }
            }

            // If we don't have a default button, make the last button the default button
            if (defaultButton == null)
            {
                // When no button is marked default, the last one is replaced by a copy built as a
                // default button. The copy keeps the text, command, argument and close flag, and
                // the original object is not changed.
                DialogButtonModel lastButton = buttonList.LastOrDefault();
                int lastButtonIndex = buttonList.IndexOf(lastButton);
                // If the last button is also the cancel button, the copy must keep both roles.
                // Otherwise the cancel button would point to an object that is no longer in the
                // list.
                if (lastButton == cancelButton)
                {
                    // Replace if it was also the cancel button
                    cancelButton = new DialogButtonDefaultCancel(lastButton.Text, lastButton.Command)
                    {
                        CommandArg = lastButton.CommandArg,
                        AutoClosesDialog = lastButton.AutoClosesDialog
                        // Don't copy textResourceKey -- rule is that it must be null if text is hard coded
                    };
                    defaultButton = cancelButton;
                    buttonList[lastButtonIndex] = cancelButton;
                }
                else
                {
                    defaultButton = new DialogButtonDefault(lastButton.Text, lastButton.Command)
                    {
                        CommandArg = lastButton.CommandArg,
                        AutoClosesDialog = lastButton.AutoClosesDialog
                        // Don't copy textResourceKey -- rule is that it must be null if text is hard coded
                    };
                    buttonList[lastButtonIndex] = defaultButton;
                }
            }

            // Make sure we start out clean.
            Button1 = null;
            Button2 = null;
            Button3 = null;
            CancelButton = null;
            Buttons = buttonList.ToList();

            // A cancel button moves to the separate cancel slot only when there are other buttons.
            // A lone button stays as Button1 even when it is flagged as cancel.
            if (cancelButton != null && buttonList.Count > 1)
            {
                CancelButton = cancelButton;
                buttonList.Remove(cancelButton);
                CancelButtonCommand = new RelayCommand<ICloseable>(
                   w => ExecuteButtonCommand(CancelButton, w),
                   w => CanExecuteButtonCommand(CancelButton, w));
            }
            else
            {
                CancelButtonCommand = null;
            }

            // Buttons that remain fill Button1 to Button3 in their original order. For example,
            // [Yes, No, Cancel(cancel)] gives Button1 = Yes, Button2 = No and a separate
            // CancelButton, with Button3 and its command left null.
            int i = 0;
            if (i < buttonList.Count)
            {
                Button1 = buttonList[i];
                // The lambdas read the Button1 property when they run rather than capturing the
                // list entry, so they always use the button currently assigned.
                Button1Command = new RelayCommand<ICloseable>(
                    w => ExecuteButtonCommand(Button1, w),
                    w => CanExecuteButtonCommand(Button1, w));
            }
            else
            {
                Button1Command = null;
            }

            if (++i < buttonList.Count)
            {
                Button2 = buttonList[i];
                Button2Command = new RelayCommand<ICloseable>(
                    w => ExecuteButtonCommand(Button2, w),
                    w => CanExecuteButtonCommand(Button2, w));
            }
            else
            {
                Button2Command = null;
            }

            if (++i < buttonList.Count)
            {
                Button3 = buttonList[i];
                Button3Command = new RelayCommand<ICloseable>(
                   w => ExecuteButtonCommand(Button3, w),
                   w => CanExecuteButtonCommand(Button3, w));
            }
            else
            {
                Button3Command = null;
            }
        }

        /// <summary>
        /// Determines if a dialog button should execute.
        /// </summary>
        /// <param name="button">the dialog button</param>
        /// <param name="window">the dialog presenter that called the command</param>
        /// <returns>True if Execute should be called, False otherwise.</returns>
        protected virtual bool CanExecuteButtonCommand(DialogButtonModel button, ICloseable window)
        {
            return true;
        }

        /// <summary>
        /// Execute the command of a dialog button.
        /// </summary>
        /// <param name="button">the dialog button</param>
        /// <param name="window">the dialog presenter that called the command</param>
        protected virtual void ExecuteButtonCommand(DialogButtonModel button, ICloseable window)
        {
            // The clicked button is recorded before the window closes, so code reacting to the
            // close can read it. A null button closes the window and runs no command.
            ClickedButton = button;

            // Set up to maybe execute the Dialog Button's command.
            ICommand command = null;

            // Automatically close the window unless the dialog button says otherwise.
            bool closeWindow = true;
            if (button != null)
            {
                command = button.Command;
                closeWindow = button.AutoClosesDialog;
            }

            // The window closes before the button's command runs. The command therefore runs after
            // the dialog is gone and must not expect the dialog to still be open.
            if (closeWindow)
            {
                window?.Close();

                // Also trigger a CloseDialogEvent so that dialogs which only listen to this event get closed.
                CloseDialogEvent?.Invoke(this, null);
            }

            // Execute the button's command if it can be executed.
            if (command != null && command.CanExecute(button.CommandArg))
            {
                command.Execute(button.CommandArg);
            }
        }

        #endregion // Protected methods

        public virtual event EventHandler<EventArgs> CloseDialogEvent;

        /// <summary>
        /// Raises the close event without going through a button, so ClickedButton is not changed.
        /// </summary>
        public void CloseDialog() => CloseDialogEvent?.Invoke(this, null);
    }
}
