/*
 * Sets the view model as DataContext before InitializeComponent, so bindings in the XAML already
 * have a source.
 */
namespace Dranetia.Phoenix.Common.Dialogs
{
    /// <summary>
    /// Interaction logic for ErrorDialog.xaml
    /// </summary>
    public partial class ErrorDialog : HighVisibilityDialog
    {
        public ErrorDialog(ErrorDialogViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
