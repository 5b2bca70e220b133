/*
 * Parses the installer's command-line arguments into a Data object, then sets the process exit
 * code that tells the caller whether the upgrade may go ahead. OnStartup checks and parses the
 * arguments, creates the Logger and starts IsSupLicenseValid without awaiting it. That method runs
 * a chain of early-exit checks (uninstall mode, version gap, service state) before authenticating
 * either silently through CheckSupInSilentMode or through a modal login dialog. Each path stores
 * its outcome in _errorCode, the finally block shuts the application down, and App_OnExit then
 * copies _errorCode into the exit code.
 */
using Prism.Mvvm;
using SerenityApiClient;
using Shared;
using Shared.Events;
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows;

namespace SUPCheck
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        private Data _data;
        /// <summary>
        /// Starts at 0, which equals Success, so any path that never assigns it reports success.
        /// </summary>
        private int _errorCode;
        /// <summary>
        /// Created only after parsing finishes, so it is still null if OnStartup fails before then.
        /// </summary>
        private Logger _logger;
        /// <summary>
        /// Keywords that take a value; -un and -pw consult this list so that an omitted optional
        /// value does not swallow the next keyword.
        /// </summary>
        private readonly string[] _keywords = { "-sn", "-ip", "-p", "-idv", "-igv", "-l", "-un", "-pw", "-s" };
        private const int Error = -1;
        private const int Success = 0;
        /// <summary>
        /// Returned instead of Error when the login dialog is cancelled, so the caller can tell a
        /// user cancel apart from a failed check.
        /// </summary>
        private const int UserCancelled = 1602;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            try
            {
                _data = new Data();
                // Every keyword except the optional -un and -pw must appear, plus at least one of
                // -i or -u; matching is exact and case-sensitive, so "-SN" counts as missing.
                if (!e.Args.Any(s => s.Equals("-sn")) ||
                    !e.Args.Any(s => s.Equals("-ip")) ||
                    !e.Args.Any(s => s.Equals("-p")) ||
                    !e.Args.Any(s => s.Equals("-idv")) ||
                    !e.Args.Any(s => s.Equals("-igv")) ||
                    !e.Args.Any(s => s.Equals("-l")) ||
                    !e.Args.Any(s => s.Equals("-s")) ||
                    (!e.Args.Any(s => s.Equals("-i"))
                    && !e.Args.Any(s => s.Equals("-u"))))
                {
                    MessageBox.Show("Missing arguments. Please give all the mandatory arguments.\nUsage: -sn Service Name -ip IpAddress -p Port -idv Installed Version -igv Installing Version -l LogFileName -s [yes or no]for silent running -i when the exe is called during installation or -u when exe is called during uninstallation\nOptional arguments: -un [Username] -pw [Password]",
                        "Software Upgrade Plan Check", MessageBoxButton.OK, MessageBoxImage.Hand);
                    _errorCode = Error;
                    // Shutdown only requests the exit; the return stops parsing so no further work
                    // runs before the exit event applies the code.
                    Current.Shutdown();
                    return;
                }

                // Keyword branches step i past their value with ++i, so each keyword/value pair
                // uses two slots, while unknown arguments are skipped one at a time.
                for (var i = 0; i < e.Args.Length; i++)
                {
                    if (string.IsNullOrWhiteSpace(e.Args[i]))
                    {
                        MessageBox.Show("Invalid arguments. Please enter valid arguments.\nUsage: -sn Service Name -ip IpAddress -p Port -idv Installed Version -igv Installing Version -l LogFileName -s [yes or no]for silent running -i when the exe is called during installation or -u when exe is called during uninstallation\nOptional arguments: -un [Username] -pw [Password]",
                            "Software Upgrade Plan Check", MessageBoxButton.OK, MessageBoxImage.Hand);
                        _errorCode = Error;
                        Current.Shutdown();
                        return;
                    }

                    if (e.Args[i].Equals("-sn"))
                    {
                        // A blank value is rejected by IsValid, which leaves the field unset and
                        // flags Error; the loop still runs to the end of the arguments.
                        var value = e.Args[++i];
                        if (IsValid(value))
                        {
                            _data.ServiceName = value;
                        }
                    } else if (e.Args[i].Equals("-ip"))
                    {
                        var value = e.Args[++i];
                        if (IsValid(value))
                        {
                            _data.IpAddress = value;
                        }
                    }else if (e.Args[i].Equals("-p"))
                    {
                        var value = e.Args[++i];
                        if (IsValid(value))
                        {
                            _data.Port = value;
                        }
                    }else if (e.Args[i].Equals("-idv"))
                    {
                        var value = e.Args[++i];
                        if (IsValid(value))
                        {
                            _data.InstalledVersion = value;
                        }
                    }else if (e.Args[i].Equals("-igv"))
                    {
                        var value = e.Args[++i];
                        if (IsValid(value))
                        {
                            _data.InstallingVersion = value;
                        }
                    }else if (e.Args[i].Equals("-l"))
                    {
                        var value = e.Args[++i];
                        if (IsValid(value))
                        {
                            // A relative log name is resolved against the current working
                            // directory, e.g. "sup.log" run from C:\Setup becomes
                            // C:\Setup\sup.log.
                            _data.LogFileName = Path.GetFullPath(value);
                        }
                    }else if (e.Args[i].Equals("-s"))
                    {
                        var value = e.Args[++i];
                        if (IsValid(value))
                        {
                            // Only the exact lowercase "yes" turns on silent mode; "Yes" or "no"
                            // leave it false.
                            _data.Silent = value.Equals("yes");
                        }
                    }else if (e.Args[i].Equals("-i"))
                    {
                        // -i and -u each set both flags, so whichever of them appears last wins.
                        _data.Install = true;
                        _data.Uninstall = false;
                    }else if (e.Args[i].Equals("-u"))
                    {
                        _data.Install = false;
                        _data.Uninstall = true;
                    }else if (e.Args[i].Equals("-un"))
                    {
                        var value = e.Args[++i];
                        // If the optional value is missing and the next argument is another
                        // keyword, the index is stepped back so the loop reads that keyword on its
                        // next pass.
                        if (_keywords.Any(k => k.Equals(value)))
                        {
                            i--;
                        }
                        else
                        {
                            _data.Username = value;
                        }
                    }else if (e.Args[i].Equals("-pw"))
                    {
                        var value = e.Args[++i];
                        if (_keywords.Any(k => k.Equals(value)))
                        {
                            i--;
                        }
                        else
                        {
                            _data.Password = value;
                        }
                    }
                }

                // IsValid has shown the message and set Error for a blank value: stop before the checks.
                if (_errorCode == Error)
                {
                    return;
                }

                _logger = new Logger(_data.LogFileName);
                _logger.Log("Running Software Upgrade Plan check application.");
                // Not awaited: it is async void, so OnStartup returns at its first await, its own
                // finally block handles logging and shutdown, and its exceptions do not reach the
                // catch below.
                IsSupLicenseValid();
            }
            catch (Exception ex)
            {
                // Exceptions from parsing, such as a keyword given last with no value after it,
                // end here with Error.
                MessageBox.Show($"Error: {ex.Message}");
                _errorCode = Error;
                Current.Shutdown();
            }
        }

        /// <summary>
        /// Checks one keyword's value; on blank input it shows the usage box, records Error and
        /// requests shutdown as side effects, so callers only need to skip the assignment.
        /// </summary>
        private bool IsValid(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                MessageBox.Show("Invalid arguments. Please enter valid arguments.\nUsage: -sn Service Name -ip IpAddress -p Port -idv Installed Version -igv Installing Version -l LogFileName -s [yes or no]for silent running -i when the exe is called during installation or -u when exe is called during uninstallation\nOptional arguments: -un [Username] -pw [Password]",
                    "Software Upgrade Plan Check", MessageBoxButton.OK, MessageBoxImage.Hand);
                _errorCode = Error;
                Current.Shutdown();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the checks in order and returns at the first one that settles the outcome; the
        /// finally block logs the final code, disposes the logger and shuts down on every path,
        /// including an exception.
        /// </summary>
        private async void IsSupLicenseValid()
        {
            try
            {
                // Parsing requires one of -i or -u, so this branch is taken when -u came last.
                if (!_data.Install && _data.Uninstall)
                {
                    _logger.Log("Application is called during uninstallation or rollback process. Skipping all checks.");
                    _errorCode = Success;
                    return;
                }

                // When the versions need no check, the exit code is Success and the service is
                // never contacted.
                if (!VersionCheck.DoesVersionsRequireSupCheck(_data.InstalledVersion, _data.InstallingVersion))
                {
                    _logger.Log("Minor upgrade does not require license check");
                    _errorCode = Success;
                    return;
                }

                var serviceManager = new WindowsServiceManager(_data.ServiceName, _logger);
                if (!serviceManager.IsServiceInstalled)
                {
                    _logger.Log($"{_data.ServiceName} service is not installed.");
                    _errorCode = Success;
                    return;
                }
                // An installed but stopped service gets one restart attempt and is then checked
                // again; a service still down counts as Success rather than Error.
                if (!serviceManager.CheckIsRunning(TimeSpan.FromSeconds(10)))
                {
                    _logger.Log($"{_data.ServiceName} service is not running. Trying to start it.");
                    serviceManager.Restart(TimeSpan.FromSeconds(60), TimeSpan.FromSeconds(10));
                }
                if (!serviceManager.CheckIsRunning(TimeSpan.FromSeconds(10)))
                {
                    _logger.Log($"{_data.ServiceName} service still not running after restart. Skipping all checks.");
                    _errorCode = Success;
                    return;
                }

                if (_data.Silent)
                {
                    _logger.Log("Silent installation detected.");
                    // Silent mode cannot prompt, so missing credentials fail with Error instead of
                    // falling back to the dialog.
                    if (string.IsNullOrWhiteSpace(_data.Username) ||
                        string.IsNullOrWhiteSpace(_data.Password))
                    {
                        _logger.Log(
                            "Username and/or Password is empty. Please provide a valid username and password as process arguments when running in silent mode.");
                        _errorCode = Error;
                        return;
                    }

                    var result = await CheckSupInSilentMode();
                    _errorCode = result ? Success : Error;
                    return;
                }

                _logger.Log("Going to display login screen since the installer is running in full ui mode.");
                var vm = new LoginDialogViewModel(_data, _logger);                
                // The dialog is created and shown on the UI thread; ShowDialog blocks until it
                // closes, after which the view model flags hold the result.
                Dispatcher.Invoke(() =>
                {                    
                    var login = new LoginDialog(vm, _logger);
                    login.ShowDialog();
                });
                if (vm.Cancelled || !vm.Authenticated || !vm.ValidSupFound)
                {
                    _logger.Log(
                        "The login form was either cancelled or user credentials was wrong or user didn't had admin privileges or valid sup license not found.");
                    // Cancel gives UserCancelled; a failed login, missing rights or no valid
                    // license give Error.
                    _errorCode = vm.Cancelled ? UserCancelled : Error;
                    return;
                }

                // Falls through with _errorCode still at its initial Success.
                _logger.Log("User authenticated and valid sup found.");
            }
            finally
            {
                _logger?.Log($"Application exiting with error code: {_errorCode}");
                _logger?.Dispose();
                Current.Shutdown();
            }
        }

        /// <summary>
        /// Authenticates first, then repeats the version test with the same arguments, then asks
        /// the server for a license; false means either bad credentials or no valid license, each
        /// logged with its own resource text.
        /// </summary>
        private async Task<bool> CheckSupInSilentMode()
        {
            var client = new Calls(_logger);
            if (await client.Authenticate(_data.Username, _data.Password, _data.IpAddress, _data.Port))
            {
                if (!VersionCheck.DoesVersionsRequireSupCheck(_data.InstalledVersion, _data.InstallingVersion))
                {
                    _logger.Log("SUP license check is not required as per the version that was installed.");
                    return true;
                }
                if (await client.CheckSUP(_data.Username, _data.Password, _data.IpAddress, _data.Port))
                {
                    _logger.Log("Valid sup license found.");
                    return true;
                }

                _logger.Log(SUPCheck.Properties.Resources.strSupLicenseExpiredText);
                return false;
            }

            _logger.Log(SUPCheck.Properties.Resources.strInvalidCredentials);
            return false;
        }

        private void App_OnExit(object sender, ExitEventArgs e)
        {
            // Runs when the application shuts down, so whatever _errorCode holds at Shutdown
            // becomes the process exit code.
            e.ApplicationExitCode = _errorCode;
        }
    }
}
