/*
 * Holds the shared state of dialog view models and the button models they present.
 * DialogViewModelBase exposes the title, text, width and placement settings that a dialog window
 * reads, plus ClickedButton, from which DialogResult is derived when the dialog closes.
 * DialogButtonModel carries a button's caption, command, argument, and default and cancel roles.
 * The four subclasses only preset the caption and role, falling back to a PhoenixStrings caption
 * when no text is given. Most setters raise change notification only when the value actually
 * differs.
 */
using System.Windows;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Dialogs
{
    public abstract class DialogViewModelBase : CommonViewModelBase
    {
        #region Fields

        /// <summary>
        /// Defaults to 400; DialogWindowBase copies this into the window's Width when the view
        /// model becomes its DataContext.
        /// </summary>
        private double _dialogWidth = 400;

        private bool _isFooterLineVisible;
        private string _dialogText;
        private string _dialogTitle;
        private string _dialogEmphasizedTitle;

        #endregion //Fields


        #region Constructors

        #endregion //Constructors


        #region Properties

        public virtual bool? DialogResult
        {
            // Null while no button has been recorded; otherwise true unless the clicked button is
            // a cancel button. Example: a DialogButtonCancel gives false and a DialogButtonDefault
            // gives true. A DialogButtonDefaultCancel gives false because its CancelButton flag is
            // set.
            get => ClickedButton == null ? (bool?) null : !ClickedButton.CancelButton;
        }

        public string DialogText
        {
            get => _dialogText;
            set
            {
                if (_dialogText != value)
                {
                    _dialogText = value;
                    NotifyPropertyChanged(nameof(DialogText));
                }
            }
        }

        public string DialogTitle
        {
            get => _dialogTitle;
            set
            {
                if (_dialogTitle != value)
                {
                    _dialogTitle = value;
                    NotifyPropertyChanged(nameof(DialogTitle));
                }
            }
        }

        public string DialogEmphasizedTitle
        {
            get => _dialogEmphasizedTitle;
            set
            {
                if (_dialogEmphasizedTitle != value)
                {
                    _dialogEmphasizedTitle = value;
                    NotifyPropertyChanged(nameof(DialogEmphasizedTitle));
                }
            }
        }

        public double DialogWidth
        {
            get => _dialogWidth;
            set
            {
                if (_dialogWidth != value)
                {
                    _dialogWidth = value;
                    NotifyPropertyChanged(nameof(DialogWidth));
                }
            }
        }

        /// <summary>
        /// This will be set upon closing of the dialog to indicate which button the user has clicked
        /// </summary>
        public DialogButtonModel ClickedButton { get; set; }

        /// <summary>
        /// ClickedButton, WindowStartupLocation and DialogOwner are plain auto-properties and raise
        /// no change notification when reassigned.
        /// </summary>
        public WindowStartupLocation WindowStartupLocation { get; set; }

        public bool IsFooterLineVisible
        {
            get => _isFooterLineVisible;
            set => Set(ref _isFooterLineVisible, value);
        }

        public Window DialogOwner { get; set; }


        #endregion //Properties

    }

    public class DialogButtonModel : SeObservableObject
    {
        #region Fields

        private string _text;
        private System.Windows.Input.ICommand _command;
        private object _commandArg;
        private bool _defaultButton;
        private bool _cancelButton;
        /// <summary>
        /// Starts true and no constructor parameter changes it, so it can only be cleared through
        /// the property after construction.
        /// </summary>
        private bool _autoClosesDialog = true;
        #endregion

        /// <summary>
        /// Only the caption is required; with the defaults a button is neither default nor cancel,
        /// so when it is the clicked button DialogResult becomes true.
        /// </summary>
        public DialogButtonModel(
            string text,
            System.Windows.Input.ICommand command = null,
            object commandArg = null,
            bool defaultButton = false,
            bool cancelButton = false)
        {
            _text = text;
            _command = command;
            _commandArg = commandArg;
            _defaultButton = defaultButton;
            _cancelButton = cancelButton;
        }

        #region Properties
        public string Text
        {
            get => _text;
            set
            {
                // string.Equals treats two nulls as equal, so assigning null over null raises
                // nothing.
                if (string.Equals(_text, value))
                {
                    return;
                }
                _text = value;
                NotifyPropertyChanged(nameof(Text));
            }
        }

        public System.Windows.Input.ICommand Command
        {
            get => _command;
            set
            {
                if (_command != value)
                {
                    _command = value;
                    NotifyPropertyChanged(nameof(Command));
                }
            }
        }

        public object CommandArg
        {
            get => _commandArg;
            set
            {
                // Compares references, so a different object with equal content still counts as a
                // change; two separately boxed equal values also differ.
                if (_commandArg == value)
                {
                    return;
                }
                _commandArg = value;
                NotifyPropertyChanged(nameof(CommandArg));
            }
        }

        public bool DefaultButton
        {
            get => _defaultButton;
            set
            {
                if (_defaultButton != value)
                {
                    _defaultButton = value;
                    NotifyPropertyChanged(nameof(DefaultButton));
                }
            }
        }

        public bool CancelButton
        {
            get => _cancelButton;
            set
            {
                if (_cancelButton != value)
                {
                    _cancelButton = value;
                    NotifyPropertyChanged(nameof(CancelButton));
                }
            }
        }
        /// <summary>
        /// Indicates whether or not the dialog should automatically close after the button is pressed.
        /// </summary>
        public bool AutoClosesDialog
        {
            get => _autoClosesDialog;
            set
            {
                // Unlike the other setters there is no equality check, so every assignment raises
                // a notification even when the value is unchanged.
                _autoClosesDialog = value;
                NotifyPropertyChanged(nameof(AutoClosesDialog));
            }
        }
        #endregion
    }

    public class DialogButtonDefault : DialogButtonModel
    {
        /// <summary>
        /// Preset as the default button with PhoenixStrings.OkButton as caption; only null falls
        /// back, so an empty string is kept as the caption.
        /// </summary>
        public DialogButtonDefault(
            string text = null,
            System.Windows.Input.ICommand command = null,
            object commandArg = null)
            : base(text ?? PhoenixStrings.OkButton, command, commandArg, true)
        {
        }
    }

    public class DialogButtonCancel : DialogButtonModel
    {
        /// <summary>
        /// Takes the cancel role only, so choosing it makes DialogResult false.
        /// </summary>
        public DialogButtonCancel(
            string text = null,
            System.Windows.Input.ICommand command = null,
            object commandArg = null)
            : base(text ?? PhoenixStrings.CancelButton, command, commandArg, false, true)
        {
        }
    }

    public class DialogButtonDefaultCancel : DialogButtonModel
    {
        /// <summary>
        /// Takes both the default and cancel roles, yet still yields a false DialogResult; its
        /// fallback caption is the cancel caption.
        /// </summary>
        public DialogButtonDefaultCancel(
            string text = null,
            System.Windows.Input.ICommand command = null,
            object commandArg = null)
            : base(text ?? PhoenixStrings.CancelButton, command, commandArg, true, true)
        {
        }
    }

    public class DialogButtonDefaultExit : DialogButtonModel
    {
        /// <summary>
        /// Same roles as DialogButtonDefault with the exit caption as fallback, so clicking it
        /// gives a true DialogResult.
        /// </summary>
        public DialogButtonDefaultExit(
            string text = null,
            System.Windows.Input.ICommand command = null,
            object commandArg = null)
            : base(text ?? PhoenixStrings.ExitButton, command, commandArg, true)
        {
        }
    }
}
