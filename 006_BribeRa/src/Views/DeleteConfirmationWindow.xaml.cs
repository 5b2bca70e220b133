/*
 * Delete confirmation dialog that binds to itself. It picks singular or plural wording from the
 * APU count and reports the user's choice through DialogResult.
 */
using Dranetia.Phoenix.Common.Dialogs;
using Prism.Commands;

namespace BribeRa.Views
{
    /// <summary>
    /// Interaction logic for DeleteConfirmationWindow.xaml
    /// </summary>
    public partial class DeleteConfirmationWindow : RegularWindow
    {
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand OkCommand { get; }

        public string Header { get; }
        public string Message { get; }

        public DeleteConfirmationWindow(int numberOfApus)
        {
            // The window is its own DataContext, so the XAML binds directly to the commands and
            // texts declared here.
            DataContext = this;

            CancelCommand = new DelegateCommand(OnCancelCommand);
            OkCommand = new DelegateCommand(OnOkCommand);

            // Plural wording is used only for counts above 1; a count of 1 or 0 gets the singular
            // text.
            Header = numberOfApus > 1 ? "Delete APUs" : "Delete APU";
            Message = numberOfApus > 1
                ? "Are you sure you want to delete the selected APUs?"
                : "Are you sure you want to delete this APU?";
            
            InitializeComponent();
        }

        private void OnCancelCommand()
        {
            // False marks a cancel and true marks a confirmed delete, for the caller to read.
            DialogResult = false;
        }

        private void OnOkCommand()
        {
            DialogResult = true;
        }
    }
}
