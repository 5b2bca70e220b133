namespace Dranetia.Phoenix.Common.Dialogs
{
    using System.Windows;
    using Microsoft.Xaml.Behaviors;

    /// <summary>
    /// Interaction logic for AutoDismissConfirmationDialog.xaml
    /// </summary>
    public partial class AutoDismissConfirmationDialog : ConfirmationDialog
    {
        public AutoDismissConfirmationDialog()
        {
        }

        public AutoDismissConfirmationDialog(AutoDismissConfirmationViewModel viewModel)
        {
            // InitializeComponent runs before the DataContext is assigned, so the XAML bindings
            // resolve against this view model.
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }

    /// <summary>
    /// Class containing the invoked action on confirmation dialogs.
    /// </summary>
    public class CloseAutoDismissDialogEventHandler : TargetedTriggerAction<AutoDismissConfirmationDialog>
    {
        /// <summary>
        /// Description:
        ///     This method is executed when the action is invoked
        /// </summary>
        /// <param name="parameter"> </param>
        protected override void Invoke(object parameter)
        {
            // Target must be set to the dialog. Whatever raised the action, the dialog simply
            // closes.
            this.Target.Close();
        }
    }
}
