/*
 * Holds the database backup settings and the list of existing backups, and carries the actions the
 * server offers on them through links: edit, trigger a backup and validate the network storage
 * path. Interval and keep are guarded in their setters, which also run during JSON
 * deserialization. Edits send only the settings, through SerEditDbBackupsRequest. When the client
 * changes, it is passed down to each child backup so that each can act on its own links.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions.NumericExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using Custom = Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    /// <inheritdoc cref="Dranetia.Serenity.Interfaces.ISerDbBackups"/>
    public class SerDbBackups
        : Custom.ModifiableResource , ISerDbBackups
    {
        internal static class LinkKeys
        {
            /// <summary>
            /// Link node key for the edit action.
            /// </summary>
            public const string EDIT = "edit";

            /// <summary>
            /// Link node key for the trigger database backup action.
            /// </summary>
            public const string TRIGGER = "/dranetia/rel/trigger";

            /// <summary>
            /// Link node key for the validate network storage path action.
            /// </summary>
            public const string VALIDATE_PATH = "/dranetia/rel/validate_path";
        }

        /// <summary>
        /// Default value for <see cref="BackupInterval"/>.
        /// </summary>
        public const int DEFAULT_BACKUP_INTERVAL = 1;

        /// <summary>
        /// Minimum value for <see cref="BackupInterval"/>.
        /// </summary>
        public const int MIN_BACKUP_INTERVAL = 0;

        /// <summary>
        /// Default value for <see cref="Keep"/>.
        /// </summary>
        public const int DEFAULT_KEEP = 10;

        /// <summary>
        /// Minimum value for <see cref="Keep"/>.
        /// </summary>
        public const int MIN_KEEP = 1;

        /// <summary>
        /// Maximum value for <see cref="Keep"/>.
        /// </summary>
        public const int MAX_KEEP = 100;

        /// <summary>
        /// These start at the defaults, so an object built in code, or from JSON without these
        /// fields, reads interval 1 and keep 10.
        /// </summary>
        private int _backupInterval = DEFAULT_BACKUP_INTERVAL;
        private int _keep = DEFAULT_KEEP;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public SerDbBackups()
        {
            Type = "DbBackups";
        }

        /// <inheritdoc cref="ISerDbBackups.BackupInterval"/>
        [JsonProperty(PropertyName = "backup_interval")]
        public int BackupInterval
        {
            get => _backupInterval;
            // The value goes through Max against MIN_BACKUP_INTERVAL before Set stores it, so the
            // interval cannot drop below 0.
            set => Set(ref _backupInterval, value.Max(MIN_BACKUP_INTERVAL));
        }

        /// <inheritdoc cref="ISerDbBackups.BackupTime"/>
        [JsonProperty(PropertyName = "backup_time")]
        public SerTimeOfDay BackupTime { get; set; }

        /// <inheritdoc cref="ISerDbBackups.Keep"/>
        [JsonProperty(PropertyName = "keep")]
        public int Keep
        {
            get => _keep;
            // Clamp keeps Keep within MIN_KEEP and MAX_KEEP, so 0 is stored as 1 and 250 is stored
            // as 100.
            set => Set(ref _keep, value.Clamp(MIN_KEEP, MAX_KEEP));
        }

        /// <inheritdoc cref="ISerDbBackups.Password"/>
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <inheritdoc cref="ISerDbBackups.Path"/>
        [JsonProperty(PropertyName = "path")]
        public string Path { get; set; }

        /// <inheritdoc cref="ISerDbBackups.UserName"/>
        [JsonProperty(PropertyName = "username")]
        public string UserName { get; set; }

        /// <inheritdoc cref="ISerDbBackups.Backups"/>
        [JsonProperty(PropertyName = "backups")]
        public List<SerDbBackup> Backups { get; set; }

        /// <inheritdoc cref="ISerDbBackups.HasEditPermission"/>
        public bool HasEditPermission()
        {
            // Edit permission is just the presence of the "edit" link. This key has no rel prefix,
            // unlike the other two keys.
            return GetLink(LinkKeys.EDIT).HasValue;
        }

        /// <inheritdoc />
        protected override object GetEditResource()
        {
            // The edit payload holds only the six settings; the backups list and the other
            // resource fields are left out.
            return new SerEditDbBackupsRequest(BackupInterval, BackupTime, Keep, Password, Path, UserName);
        }

        /// <inheritdoc />
        protected override void ClientChanged()
        {
            // The base runs first, then every child backup gets the same client. A null or empty
            // list is skipped.
            base.ClientChanged();
            if (Backups != null)
            {
                if (Backups.Count > 0)
                {
                    foreach (var backup in Backups)
                    {
                        backup.Client = Client;
                    }
                }
            }
        }

        /// <inheritdoc cref="ISerDbBackups.TriggerDbBackup"/>
        public async Task<bool> TriggerDbBackup()
        {
            // Without a trigger link nothing is sent and false is returned. Otherwise the whole
            // resource is posted as the body, and a null reply also gives false.
            if (Links.TryGetValue(LinkKeys.TRIGGER, out var link))
            {
                var response = await Client.PostSerenityResourceAsync(link, this);
                return response?.IsSuccessStatusCode ?? false;
            }
            return false;
        }

        /// <inheritdoc cref="ISerDbBackups.ValidateStoragePath"/>
        public async Task<bool> ValidateStoragePath()
        {
            // Only the path and the credentials are sent for validation, not the other settings.
            var networkStorageInfo = new SerNetworkStorageInfo
            {
                Path = Path,
                Username = UserName,
                Password = Password
            };

            var result = (await ActOnOptionalLinkAsync(LinkKeys.VALIDATE_PATH, async link =>
            {
                var response = await Client.PostSerenityResourceAsync(link, networkStorageInfo);
                // On success the answer is the boolean in the reply body, not the status code. On
                // failure the status code, which is false, is returned after a debug log.
                if (response.IsSuccessStatusCode)
                {
                    var data = await Client.ParseResponse<SerResourceBoolean>(response);
                    return data.Data.Value;
                }

                Log.Debug($"ERROR! Unable to test network storage path connection. {response?.IsSuccessStatusCode}");
                return response.IsSuccessStatusCode;
            })).ValueOrDefault;
            return result;
        }        
    }
}
