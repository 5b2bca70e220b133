/*
 * Immutable payload for editing backup settings. The constructor sets the values once and the
 * private setters keep them fixed. Its JSON names match those of SerDbBackups.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerEditDbBackupsRequest
    {
        /// <summary>
        /// Values are stored as given. The bounds on interval and keep are applied earlier, by the
        /// SerDbBackups setters that supply them.
        /// </summary>
        public SerEditDbBackupsRequest(int backupInterval, SerTimeOfDay backupTime, int keep, string password,
            string path, string userName)
        {
            BackupInterval = backupInterval;
            BackupTime = backupTime;
            Keep = keep;
            Password = password;
            Path = path;
            UserName = userName;
        }

        [JsonProperty(PropertyName = "backup_interval")]
        public int BackupInterval { get; private set; }

        [JsonProperty(PropertyName = "backup_time")]
        public SerTimeOfDay BackupTime { get; private set; }

        [JsonProperty(PropertyName = "keep")]
        public int Keep { get; private set; }

        // ReSharper disable once MemberCanBePrivate.Global
        [JsonProperty(PropertyName = "password")]
        public string Password { get; private set; }

        [JsonProperty(PropertyName = "path")]
        public string Path { get; private set; }

        [JsonProperty(PropertyName = "username")]
        public string UserName { get; private set; }
    }
}
