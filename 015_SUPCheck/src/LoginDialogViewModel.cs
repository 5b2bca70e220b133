/*
 * Drives the login dialog. The login command checks the input, authenticates against the address
 * and port in the shared Data, then runs the SUP check through Calls, showing an ErrorDialog when
 * a step fails. The cancel command asks for confirmation through a MessageBoxDialog. A single
 * _processing flag guards both commands, so a second click while one runs returns at once, and
 * each finally block clears the flag whatever path is taken. The outcome is left in Cancelled,
 * Authenticated and ValidSupFound.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using Shared;
using SUPCheck.Properties;
using Prism.Commands;
using System.Windows.Input;
using System.Windows.Controls;
using System.Runtime;
using SerenityApiClient;
using System.Windows.Threading;


namespace SUPCheck
{
    public class LoginDialogViewModel
    {
        private bool _processing;
        private readonly Data _data;
        private readonly Logger _logger;

        public LoginDialogViewModel(Data data, Logger logger)
        {
            _data = data;
            _logger = logger;
            _processing = false;
            // The login command's parameter is an object array holding the window at index 0 and
            // the PasswordBox at index 1; cancel receives the window itself.
            LoginCommand = new DelegateCommand<object>(Login, CanExecute);
            CancelCommand = new DelegateCommand<UIElement>(Cancel, CanExecute);
        }

        /// <summary>
        /// Nothing here raises CanExecuteChanged, so the early returns inside Login and Cancel are
        /// what actually stop re-entry.
        /// </summary>
        private bool CanExecute(object arg)
        {
            return _processing == false;
        }

        public bool Cancelled { get; private set; }

        public bool Authenticated { get; private set; }

        public bool ValidSupFound { get; private set; }

        public string Username { get; set; }

        public ICommand LoginCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// _processing stays true across both awaits, so clicks made during the network calls
        /// return immediately.
        /// </summary>
        private async void Login(object uiControls)
        {
            if (_processing)
            {
                return;
            }
            try
            {
                _processing = true;

                var values = (object[])uiControls;
                // The password is read from the control directly; a second element that isn't a
                // PasswordBox yields null and falls into the empty-input error below.
                var password = (values[1] as PasswordBox)?.Password;
                if (string.IsNullOrWhiteSpace(password) || string.IsNullOrWhiteSpace(Username))
                {
                    Dispatcher.CurrentDispatcher.Invoke(() =>
                    {
                        new ErrorDialog(Resources.strPleaseEnterAUserNameAndOrPassword)
                        {
                            Owner = values[0] as Window,
                            WindowStartupLocation = WindowStartupLocation.CenterOwner
                        }.ShowDialog();
                    });
                    return;
                }

                var calls = new Calls(_logger);
                // Only a successful authentication leads on to the SUP check, which uses the same
                // credentials and endpoint.
                Authenticated = await calls.Authenticate(Username, password, _data.IpAddress, _data.Port);
                if (Authenticated == false)
                {
                    Dispatcher.CurrentDispatcher.Invoke(() =>
                    {
                        new ErrorDialog(Resources.strInvalidCredentials)
                        {
                            Owner = values[0] as Window,
                            WindowStartupLocation = WindowStartupLocation.CenterOwner
                        }.ShowDialog();
                    });
                    return;
                }

                // When no valid SUP is found, the error is shown and execution continues to the
                // close below, leaving Authenticated true and ValidSupFound false for whoever
                // reads them.
                ValidSupFound = await calls.CheckSUP(Username, password, _data.IpAddress, _data.Port);
                if (ValidSupFound == false)
                {
                    Dispatcher.CurrentDispatcher.Invoke(() =>
                    {
                        new ErrorDialog(Resources.strSupLicenseExpiredText)
                        {
                            Owner = values[0] as Window,
                            WindowStartupLocation = WindowStartupLocation.CenterOwner
                        }.ShowDialog();
                    });
                }

                // if we have authentication then close this dialog
                (values[0] as Window)?.Close();
            }
            finally
            {
                // Cleared on every exit, including the early returns after an error dialog, so the
                // user can try again.
                _processing = false;
            }
        }

        private void Cancel(UIElement window)
        {
            if (_processing)
            {
                return;
            }
            try
            {
                _processing = true;

                Dispatcher.CurrentDispatcher.Invoke(() =>
                {
                    var cancelTextStr = Resources.strCancelProLogin;
                    // A service name containing "core" in any case, such as "MyCoreService", gets
                    // the Core wording; every other name gets the Pro wording. ServiceName must be
                    // set, or ToLower throws.
                    if (_data.ServiceName.ToLower().Contains("core"))
                    {
                        cancelTextStr = Resources.strCancelCoreLogin;
                    }
                    // Exit gives DialogResult true and the return button false, so Cancelled
                    // becomes true only on a confirmed exit; a null result leaves it unchanged.
                    bool? result = new MessageBoxDialog(new MessageBoxDialogViewModel(Resources.strLoginText, cancelTextStr,
                            Resources.strAreYouSureText, Resources.strReturnToLoginText, Resources.strExitButtonText))
                    {
                        Owner = (Window)window,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    }.ShowDialog();

                    // set the cancelled property if there is a value returned
                    if (result != null)
                        Cancelled = result.Value;
                });

                // if we should cancel then close the login window
                if (Cancelled)
                {
                    ((Window)window).Close();
                }
            }
            finally
            {
                _processing = false;
            }
        }
    }
}
