using Dranetia.Serenity.Enums;
using System;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// The SerDbBackup Interface.  
    /// Describes backup status; Not a RESTful object.
    /// </summary>
    public interface ISerDbBackup
    {
        /// <summary>
        /// Completed stays nullable, since a backup may be initiated but not finished.
        /// </summary>
        DateTime? Completed { get; set; }

        string Id { get; set; }

        DateTime? Initiated { get; set; }

        BackupStatus? Status { get; set; }

        BackupStatusReason? StatusReason { get; set; }
    }
}
