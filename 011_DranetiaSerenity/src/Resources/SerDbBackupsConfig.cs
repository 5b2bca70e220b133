/*
 * Models the server's database backup configuration as an editable resource. GetEditResource
 * supplies the edit body, which holds the six settings but not the Backups list. The resource's
 * links decide what it can do: an edit link signals edit rights, a trigger link starts a backup,
 * and a validate-path link tests the storage location. When the client changes, it is copied to
 * every listed backup so those objects can make their own calls.
 */
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    internal class SerDbBackupsConfig : ModifiableResource, ISerDbBackupsConfig
    {
        public SerDbBackupsConfig()
        {
            // Every instance starts with this type tag.
            this.Type = "DbBackups";
        }

        [JsonProperty(PropertyName = "backup_interval")]
        public int BackupInterval { get; set; }

        [JsonProperty(PropertyName = "backup_time")]
        public SerTimeOfDay BackupTime { get; set; }

        [JsonProperty(PropertyName = "keep")]
        public int Keep { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "path")]
        public string Path { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string UserName { get; set; }

        /// <summary>
        /// The list of existing backups is read from the server, but GetEditResource leaves it out,
        /// so changes to this list are never part of an edit.
        /// </summary>
        [JsonProperty(PropertyName = "backups")]
        public List<SerDbBackup> Backups { get; set; }

        /// <summary>
        /// Edit rights are inferred from whether the server included an edit link on this resource.
        /// </summary>
        public bool HasEditPermission()
        {
            return GetLink(LinkKeys.EDIT).HasValue;
        }

        /// <summary>
        /// Takes a snapshot of the settings at call time. Changing a property after the request is
        /// built does not alter that request.
        /// </summary>
        protected override object GetEditResource()
        {
            return new SerEditDbBackupsConfigRequest(
                BackupInterval,
                BackupTime,
                Keep,
                Password,
                Path,
                UserName);
        }

        /// <summary>
        /// Runs the base handling first, then hands the same client to each backup. A null or empty
        /// list is skipped. Without this step the backups' Client would not follow this resource's
        /// Client.
        /// </summary>
        protected override void ClientChanged()
        {
            base.ClientChanged();

            if (Backups != null && Backups.Count > 0)
            {
                foreach (var b in Backups)
                {
                    b.Client = Client;
                }
            }
        }

        /// <summary>
        /// Returns false without sending anything when the server gave no trigger link. Otherwise
        /// it posts this resource to that link. A null response counts as failure through the
        /// null-conditional operator and ?? false.
        /// </summary>
        public async Task<bool> TriggerDbBackup()
        {
            string triggerRel;
            if (Links.TryGetValue(LinkKeys.TRIGGER, out triggerRel))
            {
                var response = await Client.PostSerenityResourceAsync(triggerRel, this, true);
                return response?.IsSuccessStatusCode ?? false;
            }

            return false;
        }
        
        public async Task<bool> ValidateStoragePath()
        {
            // Packs the current path and credentials into a storage-info body. The server
            // therefore tests the values held here, even if they have not yet been saved by an
            // edit.
            var networkStorageInfo = new SerNetworkStorageInfo()
            {
                Path = Path,
                Username = UserName,
                Password = Password
            };

            // On a success status, the boolean parsed from the server's body is the answer. On any
            // other status, the failure is logged at debug level and false is returned.
            var result = await this.ActOnOptionalLinkAsync(
                LinkKeys.VALIDATE_PATH,
                async link =>
                {
                    var response = await Client.PostSerenityResourceAsync<ISerNetworkStorageInfo>(link, networkStorageInfo, false, ResponseType.JSON);
                    if (response.IsSuccessStatusCode)
                    {
                        var parsedResponse = await Client.ParseResponse<SerResourceBoolean>(response);

                        return parsedResponse.Data.Value;
                    }
                    else
                    {
                        Log.Debug("ERROR! Unable to test network storage path connection. " + response?.IsSuccessStatusCode);
                        return response.IsSuccessStatusCode;
                    }
                });

            return result.ValueOrDefault;
        }

        #region Link_Keys
        /// <summary>
        /// Keys looked up in Links: the plain "edit" name, plus two rel paths for triggering a
        /// backup and validating the storage path.
        /// </summary>
        internal static class LinkKeys
        {
            public const string EDIT = "edit";
            public const string TRIGGER = "/dranetia/rel/trigger";
            public const string VALIDATE_PATH = "/dranetia/rel/validate_path";
        }
        #endregion
    }

    /// <summary>
    /// Body for edits, using the same six settings under the same JSON names as the config. The
    /// private setters keep a built request fixed.
    /// </summary>
    internal class SerEditDbBackupsConfigRequest
    {
        public SerEditDbBackupsConfigRequest(int backupInterval, SerTimeOfDay backupTime, int keep, string password, string path, string userName)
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

        [JsonProperty(PropertyName = "password")]
        public string Password { get; private set; }

        [JsonProperty(PropertyName = "path")]
        public string Path { get; private set; }

        [JsonProperty(PropertyName = "username")]
        public string UserName { get; private set; }
    }
}

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Public contract for the backup config. It exposes the settings, the Backups list and the
    /// three actions, while the link keys and the edit body stay internal.
    /// </summary>
    public interface ISerDbBackupsConfig : IModifiableResource
    {
        int BackupInterval { get; set; }
        SerTimeOfDay BackupTime { get; set; }
        int Keep { get; set; }
        string Password { get; set; }
        string Path { get; set; }
        string UserName { get; set; }
        List<SerDbBackup> Backups { get; set; }
        Task<bool> TriggerDbBackup();
        Task<bool> ValidateStoragePath();
        bool HasEditPermission();
    }
}
