/*
 * Copies single backup records between the common DbBackupModel and a Serenity ISerDbBackup.
 * UpdateFromModel writes into the object it is given and returns that same object, while ToModel
 * builds a new model; the status and reason enums cross over through integer casts in both
 * directions.
 */
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources;
using SerenityBackupStatus = Dranetia.Serenity.Interfaces.BackupStatus;
using SerenityBackupStatusReason = Dranetia.Serenity.Interfaces.BackupStatusReason;

namespace Dranetia.Phoenix.Shared.Extensions
{
    public static class SerDbBackupExtensions
    {
        /// <summary>
        /// Mutates and returns the passed instance, which lets callers fill a freshly created
        /// concrete object and cast the result back.
        /// </summary>
        public static ISerDbBackup UpdateFromModel(this ISerDbBackup serDbBackup, DbBackupModel dbBackupModel)
        {
            serDbBackup.Id = dbBackupModel.Id;
            serDbBackup.Completed = dbBackupModel.Completed;
            serDbBackup.Initiated = dbBackupModel.Initiated;
            // Status enums are cast by numeric value, so both enum pairs must keep matching
            // values. A missing status becomes UNKNOWN.
            serDbBackup.Status = dbBackupModel.Status.HasValue ? (SerenityBackupStatus)dbBackupModel.Status.Value : SerenityBackupStatus.UNKNOWN;
            serDbBackup.StatusReason = dbBackupModel.StatusReason.HasValue ? (SerenityBackupStatusReason)dbBackupModel.StatusReason.Value : SerenityBackupStatusReason.UNKNOWN;

            return serDbBackup;
        }

        public static DbBackupModel ToModel(this ISerDbBackup serDbBackup)
        {
            // A null Serenity status or reason becomes UNKNOWN before the cast, so a model built
            // here always has both values set.
            var dbBackupModel = new DbBackupModel()
            {
                Id = serDbBackup.Id,
                Completed = serDbBackup.Completed,
                Initiated = serDbBackup.Initiated,
                Status = (Dranetia.Phoenix.Common.Model.BackupStatus)((int)(serDbBackup.Status ?? SerenityBackupStatus.UNKNOWN)),
                StatusReason = (Dranetia.Phoenix.Common.Model.BackupStatusReason)((int)(serDbBackup.StatusReason ?? SerenityBackupStatusReason.UNKNOWN))
            };
            return dbBackupModel;
        }
    }
}
