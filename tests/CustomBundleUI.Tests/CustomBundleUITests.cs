/*
 * Tests the installer bundle's bootstrapper and its finish page against real registry values under
 * HKLM, written through Set and removed in Dispose. xUnit builds a new instance for each test and
 * disposes it afterwards, so each test has its own _written list and its own temporary directory
 * _dir. Under Mono the registry is a folder; the static constructor moves it into the test output
 * directory. The bootstrapper tests cover installed versions, upgrade refusals and the WiX
 * variables. The finish-page tests build the page through a Windsor container with a stub data
 * access and drive it by activation and deactivation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Caliburn.Micro;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Installer.DataAccess.Contracts;
using Installer.Models;
using Installer.Shared.Enums;
using Installer.UI.Contracts;
using CustomBundleUI.ViewModels;
using Microsoft.Win32;
using Xunit;

namespace CustomBundleUI.Tests
{
    public class CustomBundleUITests : IDisposable
    {
        private const string Core = @"Software\Dranetia\Core";
        /// <summary>
        /// The Mono.Runtime type exists only when running under Mono.
        /// </summary>
        private static readonly bool OwnStore = Type.GetType("Mono.Runtime") != null;
        private readonly List<(string Key, string Name)> _written = new List<(string, string)>();
        /// <summary>
        /// A GUID makes the directory unique to this instance; only the tests that need it create
        /// it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "CustomBundleUI.Tests-" + Guid.NewGuid().ToString("N"));

        static CustomBundleUITests()
        {
            // Under Mono HKLM is a folder: this test run gets one of its own, so other test runs
            // writing Software\Dranetia at the same time neither see nor delete these keys.
            if (OwnStore)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
        }

        public void Dispose()
        {
            // Only the values this test wrote are deleted, not their keys. A key that is already
            // gone is skipped through ?., and a missing value is ignored because
            // throwOnMissingValue is false.
            foreach (var (key, name) in _written)
                using (var k = Registry.LocalMachine.OpenSubKey(key, true))
                    k?.DeleteValue(name, false);
            // Under Mono the whole subtree can go, since that registry folder belongs to this test
            // run alone.
            if (OwnStore)
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\Dranetia", false);
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it. The pair is recorded only after SetValue
        /// succeeds.
        /// </summary>
        private void Set(string key, string name, string value)
        {
            using (var k = Registry.LocalMachine.CreateSubKey(key))
                k.SetValue(name, value);
            _written.Add((key, name));
        }

        /// <summary>
        /// Bundle is a public field so FinishPage can set its installation mode with a nested
        /// initializer; the bundle has no packages.
        /// </summary>
        private class ShellData : IDataAccess
        {
            public Product Bundle = new Product();
            public Product GetBundleData() => Bundle;
            public IEnumerable<Product> GetBundlePackages() => new Product[0];
        }

        [Fact]
        public void InstalledVersionIsReadFromTheProductKeys()
        {
            Set(Core, "CurrentVersion", "3.2.1");
            Set(@"Software\Dranetia\VxDatabase", "CurrentVersion", " ");
            var bootstrapper = new BundleBootstrapper();

            // The VxCore product is read from the Core key. A blank value reads as new Version(),
            // the same as a product name with no key.
            Assert.Equal(new Version(3, 2, 1), bootstrapper.GetInstalledBundlePackageVersion("VxCore"));
            Assert.Equal(new Version(), bootstrapper.GetInstalledBundlePackageVersion("VxDatabase"));
            Assert.Equal(new Version(), bootstrapper.GetInstalledBundlePackageVersion("Other"));
        }

        [Fact]
        public void UpgradeRefusesToInstallProductsThatAreNotInstalled()
        {
            Set(Core, "AppDataPath", Path.GetTempPath());
            var bootstrapper = new BundleBootstrapper();
            // An upgrade bundle with 3.6 installed.
            var bundle = new Product { InstallationMode = InstallMode.Upgrade, InstalledVersion = new Version(3, 6) };

            // During an upgrade a product marked for a fresh install is refused with this message,
            // while the same product marked VxUpgrade proceeds.
            Assert.False(bootstrapper.ShouldInstallationProceed(bundle, new Product { Id = "VxCore", InstallationMode = InstallMode.VxInstall },
                false, out var message, out _, out _));
            Assert.Equal("Upgrading only supports installed products.", message);
            Assert.True(bootstrapper.ShouldInstallationProceed(bundle, new Product { Id = "VxCore", InstallationMode = InstallMode.VxUpgrade },
                false, out _, out _, out _));

            // A database older than 3.5 may still be installed afresh during the upgrade.
            bundle.InstalledVersion = new Version(3, 4);
            Assert.True(bootstrapper.ShouldInstallationProceed(bundle, new Product { Id = "VxDatabase", InstallationMode = InstallMode.VxInstall },
                false, out _, out _, out _));
        }

        [Fact]
        public void CoreUpgradeTurnsOnTheUpgradePlanCheckAndPreUpgradeStep()
        {
            var bootstrapper = new BundleBootstrapper();
            var bundle = new Product { InstallationMode = InstallMode.Upgrade };
            var core = new Product { Id = "VxCore", IsSelected = true, InstallationMode = InstallMode.VxUpgrade };

            // Each call sets the engine's numeric variables, and they are read back here; a
            // selected core in upgrade mode sets both to 1.
            bootstrapper.OverwriteWixVariables(bundle, core);
            Assert.Equal(1, bootstrapper.Engine.NumericVariables["CheckSup"]);
            Assert.Equal(1, bootstrapper.Engine.NumericVariables["RunPreUpgrade"]);

            // A call for the database product leaves CheckSup at 1 from the core call.
            bootstrapper.OverwriteWixVariables(bundle, new Product { Id = "VxDatabase", IsSelected = true, InstallationMode = InstallMode.VxInstall });
            Assert.Equal(1, bootstrapper.Engine.NumericVariables["CheckSup"]);

            // Only a core that is no longer upgrading resets both variables to 0.
            core.InstallationMode = InstallMode.VxInstall;
            bootstrapper.OverwriteWixVariables(bundle, core);
            Assert.Equal(0, bootstrapper.Engine.NumericVariables["CheckSup"]);
            Assert.Equal(0, bootstrapper.Engine.NumericVariables["RunPreUpgrade"]);
        }

        /// <summary>
        /// The stub is registered before the InstallExtraContent installer runs. The page is
        /// resolved through its interface and activated through Caliburn, so its activation logic
        /// has run before any assertion.
        /// </summary>
        private async Task<InstallFinishExtraContentViewModel> FinishPage(InstallMode bundleMode)
        {
            var container = new WindsorContainer();
            container.Register(Component.For<IDataAccess>().Instance(new ShellData { Bundle = { InstallationMode = bundleMode } }));
            container.Install(new InstallExtraContent());
            var page = (InstallFinishExtraContentViewModel)container.Resolve<IInstallFinishExtraContent>();
            await ScreenExtensions.TryActivateAsync(page);
            return page;
        }

        [Fact]
        public async Task FinishPageOfAnUpgradeRunsTheMigrationTool()
        {
            // The tool lies in the parent of AppDataPath (_dir/Dranetia), and AppDataPath holds a
            // db folder.
            var appData = Path.Combine(_dir, "Dranetia", "Core");
            Directory.CreateDirectory(Path.Combine(appData, "db"));
            var tool = Path.Combine(_dir, "Dranetia", "runMigrationToolInAdminMode.bat");
            // A shell script stands in for the batch file and writes its arguments to ran.txt;
            // chmod makes it executable, so this test needs a Unix-like host.
            File.WriteAllText(tool, "#!/bin/sh\necho \"$@\" > ran.txt\n");
            Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();
            Set(Core, "AppDataPath", appData);

            var page = await FinishPage(InstallMode.Upgrade);
            Assert.True(page.LaunchToolIsVisible);
            Assert.True(page.LaunchTool);
            Assert.True(page.IsMigrationOrCleanUp);

            // Closing the page launches the tool. Finding "1" in _dir/Dranetia/ran.txt shows it
            // ran there with that argument.
            await ScreenExtensions.TryDeactivateAsync(page, true);
            Assert.Equal("1", File.ReadAllText(Path.Combine(_dir, "Dranetia", "ran.txt")).Trim());
        }

        [Fact]
        public async Task FinishPageOffersCleanupAfterVersion3AndNothingOutsideAnUpgrade()
        {
            // Here AppDataPath holds db and certs/hz_certs.jks; the page still shows the tool
            // option during the upgrade, but IsMigrationOrCleanUp is false.
            var appData = Path.Combine(_dir, "Core");
            Directory.CreateDirectory(Path.Combine(appData, "db"));
            Directory.CreateDirectory(Path.Combine(appData, "certs"));
            File.WriteAllText(Path.Combine(appData, "certs", "hz_certs.jks"), "");
            Set(Core, "AppDataPath", appData);

            var upgrade = await FinishPage(InstallMode.Upgrade);
            Assert.True(upgrade.LaunchToolIsVisible);
            Assert.False(upgrade.IsMigrationOrCleanUp);

            // Outside an upgrade the option is neither shown nor selected.
            var install = await FinishPage(InstallMode.VxInstall);
            Assert.False(install.LaunchToolIsVisible);
            Assert.False(install.LaunchTool);
        }
    }
}
