using Microsoft.Win32;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.Logging;
using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common
{
    /// <summary>
    /// Utility for reading/writing values in the registry
    /// </summary>
    public class RegistryUtils : IRegistryUtils
    {        
        /// <summary>
        /// Constructor
        /// </summary>
        public RegistryUtils()
        {
        }
        #region IRegistryUtils APIs

        /// <summary>
        /// Update the value of a registry key
        /// </summary>
        /// <param name="hive">the registry hive (CurrentConfig, CurrentUser, etc)</param>
        /// <param name="subKey">the subkey whose value is to be updated</param>
        /// <param name="valueName">the value name whose value is to be updated</param>
        /// <param name="value">the value to be set</param>
        public void SetValue(RegistryHive hive, string subKey, string valueName, object value)
        {
            // Registry64 opens the 64-bit view even from a 32-bit process, so every method here
            // reads and writes the same keys whatever the process bitness.
            using (RegistryKey startKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
            using (RegistryKey key = startKey.OpenSubKey(subKey, true))
            {
                // The subkey is opened writable and must already exist; this method does not
                // create it.
                key.SetValue(valueName, value);
            }
        }
        
        /// <summary>
        /// Get the value of a registry key
        /// </summary>
        /// <typeparam name="T">the value type</typeparam>
        /// <param name="hive">the registry hive (CurrentConfig, CurrentUser, etc)</param>
        /// <param name="subKey">the subkey whose value is to be retrieved</param>
        /// <param name="valueName">the value name whose value is to be retrieved</param>
        public T GetValue<T>(RegistryHive hive, string subKey, string valueName)
        {
            // Stays default(T) when the value is missing, the subkey is absent or the stored type
            // is not T, so callers cannot tell these cases from a stored default.
            T returnValue = default(T);
            using (RegistryKey startKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
            using (RegistryKey key = startKey.OpenSubKey(subKey, false))
            {
                // A missing subkey leaves key null, and the resulting exception is caught below
                // and only logged.
                try
                {
                    object o = key.GetValue(valueName);
                    // The type test stands in for conversion, so a stored string "5" read as int
                    // yields default(int).
                    if (o is T)
                    {
                        returnValue = (T)o;
                    }
                }
                catch (InvalidCastException ice)
                {
                    throw new InvalidCastException(string.Format("Registry value could not be cast to type {0}.", typeof(T).ToString()), ice);
                }
                catch (Exception e)
                {
                    Log.DebugException(e.Message, e);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Get the value of a registry key.
        /// </summary>
        /// <param name="hive">registry hive</param>
        /// <param name="subKey">sub key</param>
        /// <param name="valueName">value</param>
        /// <returns>string repsresnation of value</returns>
        public string GetValue(RegistryHive hive, string subKey, string valueName)
        {
            string valueColor = null;
            using (RegistryKey startKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
            using (RegistryKey key = startKey.OpenSubKey(subKey, false))
            {
                try
                {
                    // ToString gives text for any stored type; a missing subkey or value both fail
                    // here as a null dereference.
                    valueColor = key.GetValue(valueName).ToString();
                }
                catch (NullReferenceException nre)
                {
                    // Both missing cases surface as this exception, so callers get an error
                    // instead of a null result.
                    throw new InvalidOperationException(string.Format("Could not find the registry value {0}.", valueName), nre);
                }
            }
            return valueColor;
        }

        public IDictionary<string, string> GetValues(RegistryHive hive, string subKey, Func<string, bool> nameFilterFunc)
        {
            // The values whose names pass the filter (all of them without one), as text; a
            // missing subkey gives an empty dictionary.
            var values = new Dictionary<string, string>();
            using (RegistryKey startKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
            using (RegistryKey key = startKey.OpenSubKey(subKey, false))
            {
                if (key == null)
                    return values;

                foreach (var valueName in key.GetValueNames())
                {
                    if (nameFilterFunc == null || nameFilterFunc(valueName))
                        values[valueName] = key.GetValue(valueName)?.ToString();
                }
            }
            return values;
        }

        public void DeleteValue(RegistryHive hive, string subKey, string valueName)
        {
            // A missing subkey or value is not an error.
            using (RegistryKey startKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
            using (RegistryKey key = startKey.OpenSubKey(subKey, true))
            {
                key?.DeleteValue(valueName, false);
            }
        }
        #endregion
    }
}
