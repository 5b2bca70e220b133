/*
 * Lists bookmark retention policies as snake_case JSON strings; the attribute constructs
 * AdvStringEnumConverter with NeverDelete as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), BookmarkRetentionPolicy.NeverDelete)]
    public enum BookmarkRetentionPolicy
    {
        [EnumMember(Value = "never_delete")]
        NeverDelete,
        [EnumMember(Value = "delete_after_limit")]
        DeleteAfterLimit,
        [EnumMember(Value = "delete_after_recording")]
        DeleteAfterRecording
    }
}
