/*
 * Modal window showing one error message; the login view model opens it centred over its owner for
 * each failed step, and OK closes it.
 */
using System.Windows;
using System.Windows.Controls;

namespace SUPCheck
{
    /// <summary>
    /// Interaction logic for ErrorDialog.xaml
    /// </summary>
    public partial class ErrorDialog : Window
    {
        public ErrorDialog(string errorMessage)
        {
            InitializeComponent();
            errorMsgText.Text = errorMessage;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
