/*
 * Decides, for a WiX bootstrapper, whether an install or upgrade may go ahead, and prepares engine
 * variables and default folders from HKLM registry values. ShouldInstallationProceed checks the
 * drives of stored folder paths through IsPathsExisting, QueryRegAndAddInvalidPath and
 * IsDriveInPathValid, and aborts an upgrade that points at an unusable drive. Initialize runs once
 * with the data access object: it may attach an OS warning to the bundle and seeds each package's
 * configured paths from installer registry keys. OverwriteWixVariables then sets the engine flags
 * for the selected VxCore product.
 */
using Installer.Models;
using Installer.Shared.Enums;
using Installer.Shell;
using Installer.Utilities;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;
using System.Management;
using Installer.DataAccess.Contracts;
using CustomBundleUI.Resources;
using System;

namespace CustomBundleUI
{
    public class BundleBootstrapper : WixBaseBootstrapper
    {
        /// <summary>
        /// Reads the "CurrentVersion" value from a registry key that depends on the package id;
        /// only "VxDatabase" and "VxCore" are recognised, and any other id, or a missing or blank
        /// value, yields 0.0 from new Version().
        /// </summary>
        public override Version GetInstalledBundlePackageVersion(string packageId)
        {
            if (packageId.Equals("VxDatabase"))
            {
                var currentDbVersion = RegistryHelper.GetValue(RegistryHive.LocalMachine, @"Software\Dranetia\VxDatabase", "CurrentVersion", false);

                // A non-blank value that is not a parsable version string makes the Version
                // constructor throw instead of falling back to 0.0.
                return string.IsNullOrWhiteSpace(currentDbVersion as string) ? new Version() : new Version(currentDbVersion as string);
            }

            if (packageId.Equals("VxCore"))
            {
                var currentCoreVersion = RegistryHelper.GetValue(RegistryHive.LocalMachine, @"Software\Dranetia\Core", "CurrentVersion", false);

                return string.IsNullOrWhiteSpace(currentCoreVersion as string) ? new Version() : new Version(currentCoreVersion as string);
            }

            return new Version();
        }

        /// <summary>
        /// The out values are cleared first so each return path leaves them defined; a null bundle
        /// skips every check, while a null product still gets the path check.
        /// </summary>
        public override bool ShouldInstallationProceed(Product bundle, Product product, bool noUi, out string message, out string additionalMessage, out IList<string> list)
        {
            message = string.Empty;
            additionalMessage = string.Empty;
            list = null;
            if (bundle == null)
                return true;

            // The registry path scan runs before the mode test, but only an upgrade is stopped by
            // it; a null installed version counts as 0.0, so the major-2 keys are not scanned.
            if (!IsPathsExisting(bundle.InstalledVersion ?? new Version(), out var paths) && bundle.InstallationMode == InstallMode.Upgrade)
            {
                message = StringResources.CannotVerifyPath;
                additionalMessage = StringResources.InstallerAbortingToPreventCorruption;
                list = paths;
                return false;
            }

            if (product == null)
                return true;

            if (bundle.InstallationMode == InstallMode.Upgrade && product.InstallationMode == InstallMode.VxInstall)
            {
                // For example, an installed bundle at 3.4 lets a newly chosen VxDatabase install
                // during an upgrade, while 3.5 or later is refused with
                // UpgradingOnlyInstalledProducts.
                if (product.Id.Equals("VxDatabase") && bundle.InstalledVersion < new Version(3, 5))
                    return true;

                message = StringResources.UpgradingOnlyInstalledProducts;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when no scanned registry path sits on a failing drive, and hands the
        /// failing paths back in the out list; missing or blank values never count as failures.
        /// </summary>
        private bool IsPathsExisting(Version installedVersion, out List<string> paths)
        {
            var regCoreKey = @"Software\Dranetia\Core";
            var invalidPaths = new List<string>();

            QueryRegAndAddInvalidPath(regCoreKey, "AppDataPath", invalidPaths);
            QueryRegAndAddInvalidPath(regCoreKey, "ExportsDir", invalidPaths);
            QueryRegAndAddInvalidPath(regCoreKey, "Path", invalidPaths);
            QueryRegAndAddInvalidPath(regCoreKey, "DatabaseBackupDir", invalidPaths);
            QueryRegAndAddInvalidPath(regCoreKey, "DatabaseDir", invalidPaths);

            // Installed major version 2 adds four more values to check: 2.7 checks twelve registry
            // values, while 3.0 checks eight.
            if (installedVersion.Major == 2)
            {
                QueryRegAndAddInvalidPath(regCoreKey, "AppEventsPath", invalidPaths);
                QueryRegAndAddInvalidPath(regCoreKey, "AppExportsPath", invalidPaths);
                var regExportKey = @"Software\Dranetia\Exports";
                QueryRegAndAddInvalidPath(regExportKey, "AppDataPath", invalidPaths);
                QueryRegAndAddInvalidPath(regExportKey, "Path", invalidPaths);
            }

            var regDbKey = @"Software\Dranetia\VxDatabase";
            QueryRegAndAddInvalidPath(regDbKey, "AppDataPath", invalidPaths);
            QueryRegAndAddInvalidPath(regDbKey, "DatabaseDir", invalidPaths);
            QueryRegAndAddInvalidPath(regDbKey, "Path", invalidPaths);

            paths = invalidPaths;
            return paths.Count == 0;
        }

        private void QueryRegAndAddInvalidPath(string regKey, string regValueName, List<string> paths)
        {
            var path = RegistryHelper.GetValue(RegistryHive.LocalMachine, regKey, regValueName, false);
            if (!IsDriveInPathValid(path))
            {
                // path cannot be null here, because IsDriveInPathValid returns true for null.
                paths.Add(path.ToString());
            }
        }

        private bool IsDriveInPathValid(object path)
        {
            if (path == null || string.IsNullOrWhiteSpace(path.ToString()))
            {
                return true;
            }

            var pathRoot = Path.GetPathRoot(path.ToString());
            // Relative paths (no root) and UNC roots starting with two backslashes are accepted
            // without a drive check.
            if (string.IsNullOrWhiteSpace(pathRoot) || pathRoot.StartsWith(@"\\"))
            {
                return true;
            }

            var remoteName = "";
            // For "D:\Data" the root "D:\" is passed to PathValidator.IsDriveValid; the remote
            // name it fills by reference is not used.
            return PathValidator.IsDriveValid(pathRoot, ref remoteName);
        }

        /// <summary>
        /// Acts only when both arguments are non-null and the product is a selected VxCore; in
        /// every other case the engine variables keep whatever values they already had.
        /// </summary>
        public override void OverwriteWixVariables(Product bundle, Product product)
        {
            if (bundle == null || product == null)
                return;

            // Check the VxCore
            if (!product.Id.Equals("VxCore"))
                return;

            if (!product.IsSelected)
                return;

            switch (product.InstallationMode)
            {
                case InstallMode.Upgrade:
                case InstallMode.VxUpgrade:
                    // Both upgrade modes set CheckSup and RunPreUpgrade to 1; any other mode sets
                    // both to 0.
                    Engine.NumericVariables["CheckSup"] = 1;
                    Engine.NumericVariables["RunPreUpgrade"] = 1;
                    break;

                default:
                    Engine.NumericVariables["CheckSup"] = 0;
                    Engine.NumericVariables["RunPreUpgrade"] = 0;
                    break;
            }
        }

        public override void Initialize(IDataAccess dataAccess)
        {
            if (dataAccess == null)
                return;

            // The warning goes into the bundle data from GetBundleData, so it must be added here,
            // before that data's messages are shown.
            if (IsWindowsServer2012())
            {
                AddWindowsServer2012Warning(dataAccess.GetBundleData());
            }

            var packages = dataAccess.GetBundlePackages();
            foreach (var package in packages)
            {
                // Each known WiX variable name is paired with a value under an installer-specific
                // registry key; path entries with other names are left alone.
                if (package.Id.Equals("VxDatabase"))
                {
                    foreach (var pathInfo in package.InstallerPaths)
                    {
                        if (pathInfo.WixVariableName.Equals("VxDatabaseDataFolder"))
                            ConfigurePath(pathInfo, @"Software\Dranetia\VideoXpertInstallers\VxDatabase", "AppDataPath");
                        else if (pathInfo.WixVariableName.Equals("VxDatabaseFolder"))
                            ConfigurePath(pathInfo, @"Software\Dranetia\VideoXpertInstallers\VxDatabase", "DatabaseDir");
                    }
                }

                if (package.Id.Equals("VxCore"))
                {
                    foreach (var pathInfo in package.InstallerPaths)
                    {
                        if (pathInfo.WixVariableName.Equals("VxCoreDataFolder"))
                            ConfigurePath(pathInfo, @"Software\Dranetia\VideoXpertInstallers\Core", "AppDataPath");
                        else if (pathInfo.WixVariableName.Equals("VxCoreExportsFolder"))
                            ConfigurePath(pathInfo, @"Software\Dranetia\VideoXpertInstallers\Core", "ExportsDir");
                    }
                }
            }
        }

        private void ConfigurePath(InstallerPath path, string registryKey, string valueKey)
        {
            var existingPath = RegistryHelper.GetValue(RegistryHive.LocalMachine, registryKey, valueKey, false) as string;

            // A missing or blank registry value leaves the package's default ConfiguredPath in
            // place.
            if (!string.IsNullOrWhiteSpace(existingPath))
                path.ConfiguredPath = existingPath;
        }

        private bool IsWindowsServer2012()
        {
            var returnValue = false;

            var objMOS = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
            foreach (var managementObject in objMOS.Get())
            {
                // The WMI Name property has the form "caption|Windows folder|partition", so the
                // text before the first '|' is the OS caption.
                var os = ((ManagementObject)managementObject)["Name"].ToString().Split('|')[0];
                // Each enumerated object overwrites the result, so the last one decides; Contains
                // also matches captions such as "Windows Server 2012 R2".
                returnValue = !string.IsNullOrEmpty(os) && os.Contains("Windows Server 2012");
            }

            return returnValue;
        }

        private void AddWindowsServer2012Warning(Product bundle)
        {
            // The message is set to appear on install, upgrade, select and unselect, for the
            // application installation type.
            var message = new Message
            {
                OnInstall = true,
                OnUpgrade = true,
                OnSelect = true,
                OnUnselect = true,
                InstallationType = InstallationType.APPLICATION,
                Text = StringResources.WindowsServer2012Warning
            };

            bundle.Messages.Add(message);
        }
    }
}
