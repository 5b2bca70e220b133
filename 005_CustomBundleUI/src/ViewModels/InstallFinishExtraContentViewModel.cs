/*
 * Supplies the extra content for the install-finish screen, offering to start a migration or
 * cleanup tool after an upgrade. The constructor resolves the data folder once and records whether
 * its "db" folder and a certificate file exist. Each activation recomputes the bound flags from
 * the bundle's installation mode. On deactivation, a checked LaunchTool starts an elevated batch
 * file and blocks until it exits.
 */
using Caliburn.Micro;
using Installer.DataAccess.Contracts;
using Installer.Shared.Enums;
using Installer.UI.Contracts;
using Installer.Utilities;
using Microsoft.Win32;
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace CustomBundleUI.ViewModels
{
    public class InstallFinishExtraContentViewModel : Screen, IInstallFinishExtraContent
    {
        private readonly IDataAccess _dataAccess;
        private bool _launchTool;
        private bool _launchToolIsVisible;
        private bool _isMigrationOrCleanUp;
        private readonly string _appDataPath;
        private readonly bool _isMongoDirPresent;
        private readonly bool _isCoreVersion3Installed;

        public InstallFinishExtraContentViewModel(IDataAccess dataAccess)
        {
            _dataAccess = dataAccess;

            // The ProgramData default is replaced by the registry AppDataPath value whenever that
            // value exists.
            _appDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "Core");

            var appDataPathValue = RegistryHelper.GetValue(RegistryHive.LocalMachine, @"SOFTWARE\Dranetia\Core", "AppDataPath", false);
            if (appDataPathValue != null)
            {
                _appDataPath = appDataPathValue.ToString();
            }

            var mongoDataPath = Path.Combine(_appDataPath, "db");
            // Both flags are read only here; because the view model is a singleton, later disk
            // changes are not seen by later activations.
            _isMongoDirPresent = Directory.Exists(mongoDataPath);
            var checkFilePath = Path.Combine(_appDataPath, "certs", "hz_certs.jks");
            _isCoreVersion3Installed = File.Exists(checkFilePath);
        }

        public bool LaunchTool
        {
            get => _launchTool;

            set
            {
                _launchTool = value;
                NotifyOfPropertyChange(() => LaunchTool);
            }
        }

        public bool LaunchToolIsVisible
        {
            get => _launchToolIsVisible;
            set
            {
                _launchToolIsVisible = value;
                NotifyOfPropertyChange(() => LaunchToolIsVisible);
            }
        }

        public bool IsMigrationOrCleanUp
        {
            get => _isMigrationOrCleanUp;
            set
            {
                _isMigrationOrCleanUp = value;
                NotifyOfPropertyChange(() => IsMigrationOrCleanUp);
            }
        }

        protected override Task OnActivateAsync(CancellationToken cancellationToken)
        {
            // The flags are recomputed on every activation, which also resets LaunchTool to its
            // computed default.
            InitializeProperties();

            return base.OnActivateAsync(cancellationToken);
        }

        protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
        {
            // Start the Migration/cleanup process
            if (LaunchTool)
            {
                // Get the base path from the config path by going up one level
                var basePath = new DirectoryInfo(_appDataPath).Parent?.FullName;
                // Falls back to ProgramData\Dranetia when the configured folder has no existing
                // parent.
                if (!Directory.Exists(basePath))
                {
                    basePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia");
                }

                // UseShellExecute with the "runas" verb requests elevation, and "1" is passed to
                // the batch file as its only argument.
                var processStartInfo = new ProcessStartInfo()
                {
                    CreateNoWindow = false,
                    FileName = Path.Combine(basePath, "runMigrationToolInAdminMode.bat"),
                    WorkingDirectory = basePath,
                    Arguments = "1",
                    UseShellExecute = true,
                    Verb = "runas"
                };

                try
                {
                    var p = Process.Start(processStartInfo);
                    // WaitForExit blocks deactivation until the tool finishes; Process.Start may
                    // return null, so the call is guarded.
                    p?.WaitForExit();
                }
                catch (Win32Exception ex) when (ex.NativeErrorCode == 1223)
                {
                    // The operator declined the UAC prompt; the tool is not launched.
                }
            }

            return base.OnDeactivateAsync(close, cancellationToken);
        }

        private void InitializeProperties()
        {
            // IsMigrationOrCleanUp is true only for an upgrade where the "db" folder exists and
            // the certificate file does not.
            IsMigrationOrCleanUp = _dataAccess.GetBundleData().InstallationMode == InstallMode.Upgrade
                && _isMongoDirPresent && !_isCoreVersion3Installed;

            // The checkbox is shown and pre-checked for any upgrade with a "db" folder, whether or
            // not the certificate file exists.
            LaunchTool = LaunchToolIsVisible = _dataAccess.GetBundleData().InstallationMode == InstallMode.Upgrade && _isMongoDirPresent;
        }
    }
}
