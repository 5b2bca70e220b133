/*
 * Groups shared compile-time string constants: setting names, installer property names, registry
 * key paths and one command name.
 */
namespace Common
{
    public class Strings
    {
        /// <summary>
        /// Each value here matches its field name exactly, so a rename of the field leaves the
        /// stored text unchanged.
        /// </summary>
        public const string ExportsDir = "ExportsDir";
        public const string AppDataPath = "AppDataPath";
        public const string DatabaseDir = "DatabaseDir";
        public const string CurrentVersion = "CurrentVersion";

        /// <summary>
        /// Being const, these values are copied into referencing assemblies at build time, so
        /// changing one requires rebuilding those callers.
        /// </summary>
        public const string WixVxCore = "VxCore";
        public const string WixCheckSup = "CheckSup";
        public const string WixVxDatabase = "VxDatabase";
        public const string WixRunPreUpgrade = "RunPreUpgrade";
        public const string WixVxCoreDataFolder = "VxCoreDataFolder";
        public const string WixVxDatabaseFolder = "VxDatabaseFolder";
        public const string WixVxCoreExportsFolder = "VxCoreExportsFolder";
        public const string WixVxDatabaseDataFolder = "VxDatabaseDataFolder";

        /// <summary>
        /// Verbatim strings keep single backslashes; the paths start at Software with no hive, and
        /// the backup keys sit under a separate installers subkey.
        /// </summary>
        public const string CoreRegistryKey = @"Software\Dranetia\Core";
        public const string DatabaseRegistryKey = @"Software\Dranetia\VxDatabase";
        public const string BackupRegistryCommand = "BackupCoreAndVxDatabaseRegistry";
        public const string CoreBackupRegistryKey = @"Software\Dranetia\VideoXpertInstallers\Core";
        public const string DatabaseBackupRegistryKey = @"Software\Dranetia\VideoXpertInstallers\VxDatabase";
    }
}
