using System.Windows;
using System.Windows.Input;
using Shared;

namespace SUPCheck
{
    /// <summary>
    ///     Interaction logic for LoginDialog.xaml
    /// </summary>
    public partial class LoginDialog
    {
        private readonly Logger _logger;

        /// <summary>
        /// DataContext is set before InitializeComponent so bindings resolve against the view model
        /// as the markup loads.
        /// </summary>
        public LoginDialog(LoginDialogViewModel viewModel, Logger logger)
        {
            _logger = logger;
            DataContext = viewModel;
            InitializeComponent();
            _logger.Log("Showing dialog");
        }

        private void LoginDialog_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only valid while the left button is down, which is why it is hooked to that event.
            DragMove(); // calling this method drags the borderless window 
        }
    }
}
