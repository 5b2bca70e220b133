// Stand-in for the installer shell's data model (the shell is not part of this project): the bundle and its
// packages, their installer paths and the messages the shell shows.
using System;
using System.Collections.Generic;
using Installer.Shared.Enums;

namespace Installer.Models
{
    public class Product
    {
        public string Id { get; set; }
        public Version InstalledVersion { get; set; }
        public InstallMode InstallationMode { get; set; }
        public bool IsSelected { get; set; }
        public ICollection<Message> Messages { get; } = new List<Message>();
        public IEnumerable<InstallerPath> InstallerPaths { get; set; } = new List<InstallerPath>();
    }

    /// <summary>A folder the installer asks for, bound to a WiX variable.</summary>
    public class InstallerPath
    {
        public string WixVariableName { get; set; }
        public string ConfiguredPath { get; set; }
    }

    /// <summary>A note the shell shows when a product is installed, upgraded, selected or unselected.</summary>
    public class Message
    {
        public bool OnInstall { get; set; }
        public bool OnUpgrade { get; set; }
        public bool OnSelect { get; set; }
        public bool OnUnselect { get; set; }
        public InstallationType InstallationType { get; set; }
        public string Text { get; set; }
    }
}

namespace Installer.Shared.Enums
{
    /// <summary>Upgrade is the bundle's mode; VxInstall and VxUpgrade are a product's.</summary>
    public enum InstallMode
    {
        VxInstall,
        VxUpgrade,
        Upgrade
    }

    public enum InstallationType
    {
        APPLICATION
    }
}

namespace Installer.DataAccess.Contracts
{
    using Installer.Models;

    /// <summary>The shell's view of the bundle being installed and of its packages.</summary>
    public interface IDataAccess
    {
        Product GetBundleData();
        IEnumerable<Product> GetBundlePackages();
    }
}

namespace Installer.UI.Contracts
{
    /// <summary>Extra content the shell shows on its finish page (a Caliburn screen).</summary>
    public interface IInstallFinishExtraContent
    {
    }
}
