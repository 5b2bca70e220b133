/*
 * Plain WPF window that shows text from a minimal dialog view model. The caller supplies the title
 * and size, and the constructor sets them and the DataContext before the XAML loads.
 */
using System.Windows;
using Dranetia.Phoenix.Common.PerMonitorDpi;

namespace Dranetia.Phoenix.Common.Dialogs
{
    public partial class TextBoxDialog : Window
    {
        public TextBoxDialog(string windowTitle, int dialogWidth, int dialogHeight, TextBoxDialogViewModel viewModel)
        {
            // Constructed for its effect on the window; the instance itself is not kept.
            new PerMonitorDpiBehavior(this);

            Title = windowTitle;
            Width = dialogWidth;
            Height = dialogHeight;
            DataContext = viewModel;

            InitializeComponent();
        }
    }

    public class TextBoxDialogViewModel : DialogViewModelBase
    {
        public TextBoxDialogViewModel(string dialogText)
        {
            DialogText = dialogText;
        }
    }
}
