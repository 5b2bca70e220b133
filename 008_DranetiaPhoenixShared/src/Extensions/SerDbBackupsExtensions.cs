/*
 * Converts a backup configuration and its list of backups between DbBackupsModel and
 * ISerDbBackups, handing each backup to the single-record extensions. The scheduled time is a time
 * of day: a SerTimeOfDay on the Serenity side and a DateTime dated 1 January of year 1 on the
 * model side.
 */
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources;
using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Shared.Extensions
{
    public static class SerDbBackupsExtensions
    {
        public static ISerDbBackups UpdateFromModel(this ISerDbBackups serDbBackups, DbBackupsModel dbBackupsModel)
        {
            // Any existing backups are replaced, and a null model list leaves an empty list.
            serDbBackups.Backups = new List<SerDbBackup>();
            dbBackupsModel.Backups?.ForEach(backup =>
            {
                // UpdateFromModel returns the same new SerDbBackup it filled, so the cast back to
                // the concrete type holds.
                serDbBackups.Backups.Add((SerDbBackup)new SerDbBackup().UpdateFromModel(backup));
            });

            serDbBackups.BackupInterval = dbBackupsModel.BackupInterval;
            // Only hour, minute and second are copied, so the date and fractional seconds are
            // dropped: 14:30:05.250 becomes 14:30:05.
            serDbBackups.BackupTime = new SerTimeOfDay(new TimeSpan(dbBackupsModel.BackupTime.Hour, dbBackupsModel.BackupTime.Minute, dbBackupsModel.BackupTime.Second));
            serDbBackups.Keep = dbBackupsModel.Keep;
            serDbBackups.Password = dbBackupsModel.Password;
            serDbBackups.Path = dbBackupsModel.Path;
            serDbBackups.UserName = dbBackupsModel.UserName;

            return serDbBackups;
        }

        public static DbBackupsModel ToModel(this ISerDbBackups serDbBackups)
        {
            // A missing Serenity backup time becomes DateTime.MinValue, which reads the same as a
            // midnight schedule; IsBackupConfigurable comes from the edit permission and is not
            // read back by UpdateFromModel.
            var dbBackupsModel = new DbBackupsModel()
            {
                Backups = new List<DbBackupModel>(),
                BackupInterval = serDbBackups.BackupInterval,
                BackupTime = serDbBackups.BackupTime == null ? DateTime.MinValue :
                    new DateTime(1, 1, 1, serDbBackups.BackupTime.Hour, serDbBackups.BackupTime.Minute, serDbBackups.BackupTime.Second),
                IsBackupConfigurable = serDbBackups.HasEditPermission(),
                Keep = serDbBackups.Keep,
                Password = serDbBackups.Password,
                Path = serDbBackups.Path,
                UserName = serDbBackups.UserName
            };

            // A null Serenity list leaves the model with an empty backup list.
            serDbBackups.Backups?.ForEach(backup =>
            {
                dbBackupsModel.Backups.Add(backup.ToModel());
            });

            return dbBackupsModel;
        }
    }
}
