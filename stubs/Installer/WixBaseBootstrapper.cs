// Stand-in for the installer shell's bootstrapper base class (the shell, a WiX Burn bootstrapper application,
// is not part of this project). The shell calls these virtual members on the plug-in's subclass; Engine holds
// the Burn engine's numeric variables that a subclass sets.
using System;
using System.Collections.Generic;
using Installer.DataAccess.Contracts;
using Installer.Models;

namespace Installer.Shell
{
    public class WixBaseBootstrapper
    {
        public Engine Engine { get; } = new Engine();

        /// <summary>The installed version of a bundle package; the shell itself knows none.</summary>
        public virtual Version GetInstalledBundlePackageVersion(string packageId)
        {
            return new Version();
        }

        /// <summary>Returning false stops the installation with the given messages.</summary>
        public virtual bool ShouldInstallationProceed(Product bundle, Product product, bool noUi, out string message, out string additionalMessage, out IList<string> list)
        {
            message = string.Empty;
            additionalMessage = string.Empty;
            list = null;
            return true;
        }

        /// <summary>Lets a subclass set engine variables for a product before it is installed.</summary>
        public virtual void OverwriteWixVariables(Product bundle, Product product)
        {
        }

        /// <summary>Runs once, before the installer UI shows.</summary>
        public virtual void Initialize(IDataAccess dataAccess)
        {
        }
    }

    /// <summary>Stand-in for the Burn engine: only its numeric variables, which the installation reads.</summary>
    public class Engine
    {
        public IDictionary<string, long> NumericVariables { get; } = new Dictionary<string, long>();
    }
}
