/*
 * Two-button confirmation window whose texts come from a MessageBoxDialogViewModel bound as
 * DataContext. The cancel button ends it with DialogResult false and the exit button with true,
 * which ShowDialog returns to the caller.
 */
using System.Windows;
using System.Windows.Input;

namespace SUPCheck
{
    /// <summary>
    ///     Interaction logic for MessageBoxDialog.xaml
    /// </summary>
    public partial class MessageBoxDialog
    {
        public MessageBoxDialog(MessageBoxDialogViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // False tells the login view model's Cancel to keep the login window open.
            DialogResult = false;
            Dispatcher.Invoke(() => { Close(); });
        }

        private void ExitButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Dispatcher.Invoke(() => { Close(); });
        }

        private void MessageBoxDialog_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove(); // calling this method drags the borderless window 
        }
    }
}
