/*
 * Provides a confirmation dialog window that centers on screen and takes its look from the style
 * keyed by its own type. The first time its content is rendered, it checks its DataContext and
 * then tells the ConfirmationDialogViewModel that rendering happened. The check only logs
 * warnings, with the current call stack: one when the DataContext is not that view model, and one
 * when DialogText is empty.
 */
namespace Dranetia.Phoenix.Common.Dialogs
{
    using System;
    using System.Diagnostics;
    using System.Text;
    using System.Windows;
    using Extensions;
    using Log = Dranetia.Phoenix.Common.Logging.Log;

    /// <summary>
    /// A class for implementing confirmation dialogs in Phoenix.
    /// </summary>
    public class ConfirmationDialog : HighVisibilityDialog
    {
        /// <summary>
        /// The default width for a confirmation dialog.
        /// </summary>
        public const int DEFAULT_WIDTH = 400;

        /// <summary>
        /// The default width for a confirmation dialog which contains 3 buttons.
        /// </summary>
        public const int THREE_BUTTON_WIDTH = 525;

        /// <summary>
        /// Set on the first OnContentRendered call so that later calls skip the check and the view
        /// model notification.
        /// </summary>
        private bool _shown = false;

        static ConfirmationDialog()
        {
            // Makes WPF look for the default style under the key typeof(ConfirmationDialog)
            // instead of the base class key.
            DefaultStyleKeyProperty.OverrideMetadata(
               typeof(ConfirmationDialog),
               new FrameworkPropertyMetadata(typeof(ConfirmationDialog)));
        }

        public ConfirmationDialog()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        public ConfirmationDialog(ConfirmationDialogViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }

        protected override void ApplyStyle()
        {
            // If no resource has this key, the as-cast gives null and the Style is cleared.
            this.Style = this.TryFindResource(typeof(ConfirmationDialog)) as Style;
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);

            if (_shown)
            {
                return;
            }

            _shown = true;

            // Only logs. A wrong DataContext does not stop the dialog, and the null check below
            // then skips the notification.
            this.VerifyViewModel();

            ConfirmationDialogViewModel viewModel = this.DataContext as ConfirmationDialogViewModel;
            if (viewModel != null)
            {
                viewModel.OnContentRendered();
            }
        }

        private void VerifyViewModel()
        {
            ConfirmationDialogViewModel viewModel = this.DataContext as ConfirmationDialogViewModel;
            if (viewModel == null)
            {
                this.LogWarningMessage("The DataContext is not set to a ConfirmationDialogViewModel:");
                return;
            }

            if (string.IsNullOrEmpty(viewModel.DialogText))
            {
                this.LogWarningMessage("DialogText is empty: DialogTitle=" + viewModel.DialogTitle + ":");
            }
        }

        private void LogWarningMessage(string msg)
        {
            // log the call stack so we can fix up the offending calls
            StackTrace st = new StackTrace();
            // The warning text is the message followed by the stack trace captured at this call.
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(msg);
            builder.AppendLine(st.ToString());

            Log.Warn(builder.ToString());
        }
    }
}
