/*
 * Backup states as JSON strings; the attribute constructs AdvStringEnumConverter with UNKNOWN as
 * its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(AdvStringEnumConverter), BackupStatus.UNKNOWN)]
    public enum BackupStatus
    {
        [EnumMember(Value = "failed")]
        FAILED,
        [EnumMember(Value = "halted")]
        HALTED,
        /// <summary>
        /// The JSON text "inprogress" has no underscore, unlike the member name IN_PROGRESS.
        /// </summary>
        [EnumMember(Value = "inprogress")]
        IN_PROGRESS,
        [EnumMember(Value = "successful")]
        SUCCESSFUL,
        [EnumMember(Value = "unknown" )]
        UNKNOWN,
    }
}
