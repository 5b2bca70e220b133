/*
 * Copies four path settings from the core and database keys under the local machine hive into
 * matching subkeys of an installer key, keeping a backup of them. Each value is read and then
 * written only when it is a non-blank string, so a missing or blank source never overwrites the
 * backup. The four copies are independent of each other.
 */
using System;
using Microsoft.Win32;
using ManyConsole;
using Installer.Utilities;

namespace BackupRegistry
{
    public class BackupRegistry : ConsoleCommand
    {
        public BackupRegistry()
        {
            // Registers the command name and help text, so the console framework runs this command
            // under that name.
            this.IsCommand("BackupCoreAndVxDatabaseRegistry",
                "Backup core and database registry for program data, database and exports path.");
        }

        public override int Run(string[] remainingArguments)
        {
            // Backup core registries
            object exportsDir = RegistryHelper.GetValue(RegistryHive.LocalMachine,
                "Software\\Dranetia\\Core", "ExportsDir", false);
            // The as cast yields null for a non-string value, so such values are skipped just like
            // missing or whitespace ones.
            if (!(String.IsNullOrWhiteSpace(exportsDir as String)))
            {
                RegistryHelper.SetValue(RegistryHive.LocalMachine, "Software\\Dranetia\\VideoXpertInstallers\\Core",
                        "ExportsDir", exportsDir, false);
            }
            object appDataPath = RegistryHelper.GetValue(RegistryHive.LocalMachine,
                "Software\\Dranetia\\Core", "AppDataPath", false);
            if (!(String.IsNullOrWhiteSpace(appDataPath as String)))
            {
                RegistryHelper.SetValue(RegistryHive.LocalMachine, "Software\\Dranetia\\VideoXpertInstallers\\Core",
                        "AppDataPath", appDataPath, false);
            }

            // Backup database registries
            object databaseDir = RegistryHelper.GetValue(RegistryHive.LocalMachine,
                "Software\\Dranetia\\VxDatabase", "DatabaseDir", false);
            if (!(String.IsNullOrWhiteSpace(databaseDir as String)))
            {
                RegistryHelper.SetValue(RegistryHive.LocalMachine, "Software\\Dranetia\\VideoXpertInstallers\\VxDatabase",
                        "DatabaseDir", databaseDir, false);
            }
            // The variable is reused here to read the database key's own AppDataPath, which is
            // separate from the core value copied above.
            appDataPath = RegistryHelper.GetValue(RegistryHive.LocalMachine,
                "Software\\Dranetia\\VxDatabase", "AppDataPath", false);
            if (!(String.IsNullOrWhiteSpace(appDataPath as String)))
            {
                RegistryHelper.SetValue(RegistryHive.LocalMachine, "Software\\Dranetia\\VideoXpertInstallers\\VxDatabase",
                        "AppDataPath", appDataPath, false);
            }
            // Zero is returned however many of the four values were actually copied.
            return 0;
        }
    }
}
