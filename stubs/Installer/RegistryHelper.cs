// Stand-in for the installer shell's registry helper (the shell is not part of this project): reads
// and writes values of a registry hive through Microsoft.Win32.
using Microsoft.Win32;

namespace Installer.Utilities
{
    public static class RegistryHelper
    {
        /// <summary>The value, or null when the key or the value is missing.</summary>
        public static object GetValue(RegistryHive hive, string subKey, string valueName, bool use64BitView)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(hive, use64BitView ? RegistryView.Registry64 : RegistryView.Registry32))
            using (var key = baseKey.OpenSubKey(subKey))
            {
                return key?.GetValue(valueName);
            }
        }

        /// <summary>Writes the value, creating the key when it is missing.</summary>
        public static void SetValue(RegistryHive hive, string subKey, string valueName, object value, bool use64BitView)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(hive, use64BitView ? RegistryView.Registry64 : RegistryView.Registry32))
            using (var key = baseKey.CreateSubKey(subKey))
            {
                key.SetValue(valueName, value);
            }
        }
    }
}
