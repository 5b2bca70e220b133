using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// One database backup of a system and how it went.
    /// </summary>
    public class DbBackupModel
    {
        public string Id { get; set; }

        public DateTime? Initiated { get; set; }

        public DateTime? Completed { get; set; }

        public BackupStatus? Status { get; set; }

        public BackupStatusReason? StatusReason { get; set; }
    }

    /// <summary>
    /// The database backup settings of a system (when, where, how many to keep) and its backups.
    /// </summary>
    public class DbBackupsModel
    {
        public List<DbBackupModel> Backups { get; set; }

        /// <summary>Days between backups.</summary>
        public int BackupInterval { get; set; }

        /// <summary>The time of day of the backup (the date part is not used).</summary>
        public DateTime BackupTime { get; set; }

        public int Keep { get; set; }

        public string Path { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>True when the user may change the settings.</summary>
        public bool IsBackupConfigurable { get; set; }
    }
}
