/*
 * Time server sources auto, manual and none as JSON strings; the attribute constructs
 * AdvStringEnumConverter with Manual as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), TimeServerSource.Manual)]
    public enum TimeServerSource
    {
        [EnumMember(Value = "auto")]
        Auto,
        [EnumMember(Value = "manual")]
        Manual,
        [EnumMember(Value = "none")]
        None
    }
}
