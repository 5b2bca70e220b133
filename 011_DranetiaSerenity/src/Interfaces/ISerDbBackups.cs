using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// This is use to describe configuration for database backup
    /// </summary>
    public interface ISerDbBackups : IModifiableResource
    {
        /// <summary>
        /// A list of concrete SerDbBackup objects, not the ISerDbBackup interface.
        /// </summary>
        List<SerDbBackup> Backups { get; set; }

        /// <summary>
        /// The interval and time of day together set the backup schedule; Keep is a count of
        /// backups.
        /// </summary>
        int BackupInterval { get; set; }

        SerTimeOfDay BackupTime { get; set; }

        int Keep { get; set; }

        /// <summary>
        /// Credentials for Path, held as plain strings.
        /// </summary>
        string Password { get; set; }

        string Path { get; set; }

        string UserName { get; set; }

        /// <summary>
        /// Description: This method verifies if the resource allows
        /// editing of its fields or not the REL. 
        /// This method should be used before 
        /// checking GetSpecifiers.
        /// </summary>
        bool HasEditPermission();

        /// <summary>
        /// This method forces the immediate backup of the database. 
        /// This will take precedence over regularly scheduled 
        /// backups. 
        /// Note: This is an asynchronous call and the backup will 
        /// happen in the background.
        /// </summary>
        Task<bool> TriggerDbBackup();

        /// <summary>
        /// Checks the configured Path using the stored credentials.
        /// </summary>
        Task<bool> ValidateStoragePath();
    }
}
