/*
 * Recorded clip categories as lowercase JSON strings; the attribute constructs
 * AdvStringEnumConverter with Timed as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(AdvStringEnumConverter), ClipType.Timed)]
    public enum ClipType
    {
        /// <summary>
        /// All is the first member, with value 0, so default(ClipType) is All, not Timed.
        /// </summary>
        [EnumMember(Value = "all")]
        All,
        [EnumMember(Value = "timed")]
        Timed,
        [EnumMember(Value = "motion")]
        Motion,
        [EnumMember(Value = "manual")]
        Manual,
        [EnumMember(Value = "analytic")]
        Analytic,
        [EnumMember(Value = "alarm")]
        Alarm,
        [EnumMember(Value = "event")]
        Event
    }
}
