/*
 * Reports whether a program is installed by looking for an exact DisplayName among the uninstall
 * entries under HKEY_LOCAL_MACHINE. The names are read once, on the first query, and reused for
 * later ones.
 */
using Microsoft.Win32;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Windows
{
    public class SoftwareInstalledHelper : ISoftwareInstalledHelper
    {
        readonly List<string> DisplayNames = new List<string>();

        private readonly string registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        public bool IsInstalled(string packageDisplayName)
        {
            // An empty list triggers a read, so if no entry has a DisplayName the registry is read
            // again on every call.
            if (DisplayNames.Count == 0)
                buildDisplayNamesList();

            if (DisplayNames.Contains(packageDisplayName))
                return true;

            return false;
        }

        void buildDisplayNamesList()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
            {
                foreach (string subkey_name in key.GetSubKeyNames())
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                    {
                        object valueObj = subkey.GetValue("DisplayName");
                        // Entries without a DisplayName value are skipped.
                        if (valueObj != null)
                        {
                            string displayName = valueObj.ToString();
                            DisplayNames.Add(displayName);
                        }
                    }
                }
            }
        }
    }
}
