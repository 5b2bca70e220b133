/*
 * Lists the reasons behind a backup status, written as snake_case strings equal to the lowercased
 * member names; the attribute constructs AdvStringEnumConverter with UNKNOWN as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(AdvStringEnumConverter), BackupStatusReason.UNKNOWN)]
    public enum BackupStatusReason
    {
        [EnumMember(Value = "backup_storage_full")]
        BACKUP_STORAGE_FULL,
        [EnumMember(Value = "backup_storage_unauthenticated")]
        BACKUP_STORAGE_UNAUTHENTICATED,
        [EnumMember(Value = "backup_storage_unavailable")]
        BACKUP_STORAGE_UNAVAILABLE,
        /// <summary>
        /// The two shadow copy reasons cover creation and mounting, while the three before them
        /// cover backup storage.
        /// </summary>
        [EnumMember(Value = "shadow_copy_creation_failure")]
        SHADOW_COPY_CREATION_FAILURE,
        [EnumMember(Value = "shadow_copy_mount_failure" )]
        SHADOW_COPY_MOUNT_FAILURE,
        [EnumMember(Value = "unknown" )]
        UNKNOWN,
    }
}
