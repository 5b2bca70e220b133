using Microsoft.Win32;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Interfaces
{
    /// <summary>
    /// Each method takes a hive plus a sub-key path relative to that hive. GetValues returns the
    /// name and value pairs under the sub-key whose value names pass nameFilterFunc.
    /// </summary>
    public interface IRegistryUtils
    {
        /// <summary>
        /// Get a single string value from the registry using the registry hive.
        /// </summary>
        /// <param name="hive">The registry hive.Valid values are ClassesRoot, CurrentUser,
        ///     LocalMachine, Users, PerformanceData, CurrentConfig, DynData</param>
        /// <param name="subKey">The subkey within the registry hive. This path is relative to the
        ///     registry hive given as the parameter requiring the caller to remove any
        ///     preceding slashes from the registry path. Example: Instead of passing:
        ///     HKEY_LOCAL_MACHINE/SOFTWARE/Vendor/Product, pass SOFTWARE/Vendor/Product as the
        ///     parameter.</param>
        /// <param name="valueName">The name of the subkey to be retrieved.</param>
        /// <returns></returns>
        string GetValue(RegistryHive hive, string subKey, string valueName);

        /// <summary>
        /// Get a single value from the registry using the registry hive.
        /// </summary>
        /// <param name="hive">The registry hive.Valid values are ClassesRoot, CurrentUser,
        ///     LocalMachine, Users, PerformanceData, CurrentConfig, DynData</param>
        /// <param name="subKey">The subkey within the registry hive. This path is relative to the
        ///     registry hive given as the parameter requiring the caller to remove any
        ///     preceding slashes from the registry path. Example: Instead of passing:
        ///     HKEY_LOCAL_MACHINE/SOFTWARE/Vendor/Product, pass SOFTWARE/Vendor/Product as the
        ///     parameter.</param>
        /// <param name="valueName">The name of the subkey to be retrieved.</param>
        /// <returns></returns>
        T GetValue<T>(RegistryHive hive, string subKey, string valueName);

        /// <summary>
        /// Sets a single value in the registry using the current registry hive.
        /// </summary>
        /// <param name="hive">The registry hive.Valid values are ClassesRoot, CurrentUser,
        ///     LocalMachine, Users, PerformanceData, CurrentConfig, DynData</param>
        /// <param name="subKey">The subkey within the registry hive. This path is relative to the
        ///     registry hive given as the parameter requiring the caller to remove any
        ///     preceding slashes from the registry path. Example: Instead of passing:
        ///     HKEY_LOCAL_MACHINE/SOFTWARE/Vendor/Product, pass SOFTWARE/Vendor/Product as the
        ///     parameter.</param>
        /// <param name="valueName">The name of the subkey to be retrieved.</param>
        /// <param name="value">The value to set the subkey to.</param>
        void SetValue(RegistryHive hive, string subKey, string valueName, object value);

        /// <summary>
        /// Returns a dictionary containing all values that match a filter function (i.e. finds all MachineNumbers for Camios).
        /// </summary>
        IDictionary<string, string> GetValues(RegistryHive hive, string subKey, System.Func<string, bool> nameFilterFunc);

        /// <summary>
        /// Deletes the key value pair specified by the parameter(s).
        /// </summary>
        /// <param name="hive">The registry hive.Valid values are ClassesRoot, CurrentUser,
        ///     LocalMachine, Users, PerformanceData, CurrentConfig, DynData</param>
        /// <param name="subKey">The subkey within the registry hive. This path is relative to the
        ///     registry hive given as the parameter requiring the caller to remove any
        ///     preceding slashes from the registry path. Example: Instead of passing:
        ///     HKEY_LOCAL_MACHINE/SOFTWARE/Vendor/Product, pass SOFTWARE/Vendor/Product as the
        ///     parameter.</param>
        /// <param name="valueName">The name of the subkey to be retrieved.</param>
        void DeleteValue(RegistryHive hive, string subKey, string valueName);
    }
}
