/*
 * Represents one database backup entry. Its times, status and reason are nullable, so fields
 * missing from the JSON stay null. Instances live in the backups list of SerDbBackups, which
 * passes them its client.
 */
using System;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Custom = Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    /// <inheritdoc cref="Dranetia.Serenity.Interfaces.ISerDbBackup"/>
    public class SerDbBackup
        : Custom.ModifiableResource , ISerDbBackup
    {
        /// <summary>
        /// Key under which the server lists the delete link for this backup.
        /// </summary>
        internal static class LinkKeys
        {
            /// <summary>
            /// Link node key for the delete action.
            /// </summary>
            public const string DELETE = "/dranetia/rel/delete";
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public SerDbBackup()
        {
            // Sets the base resource type tag for this kind of resource.
            Type = "DbBackup";
        }

        /// <inheritdoc cref="ISerDbBackup.Completed"/>
        [JsonProperty(PropertyName = "completed")]
        public DateTime? Completed { get; set; }

        /// <inheritdoc cref="ISerDbBackup.Id"/>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <inheritdoc cref="ISerDbBackup.Initiated"/>
        [JsonProperty(PropertyName = "initiated")]
        public DateTime? Initiated { get; set; }

        /// <inheritdoc cref="ISerDbBackup.Status"/>
        [JsonProperty(PropertyName = "status")]
        public BackupStatus? Status { get; set; }

        /// <inheritdoc cref="ISerDbBackup.StatusReason"/>
        [JsonProperty(PropertyName = "status_reason")]
        public BackupStatusReason? StatusReason { get; set; }
    }
}
