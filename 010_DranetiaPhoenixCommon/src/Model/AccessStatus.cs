/*
 * Defines the access point states used in JSON. StringEnumConverter writes each member as the
 * lowercase string in its EnumMember attribute, so Forced travels as "forced", and renaming a
 * member in code leaves that text unchanged.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Dranetia.Phoenix.Common.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AccessStatus
    {
        [EnumMember(Value = "unknown")]
        Unknown,

        [EnumMember(Value = "closed")]
        Closed,

        [EnumMember(Value = "opened")]
        Opened,

        [EnumMember(Value = "locked")]
        Locked,

        [EnumMember(Value = "unlocked")]
        Unlocked,

        [EnumMember(Value = "propped")]
        Propped,

        [EnumMember(Value = "faulted")]
        Faulted,

        [EnumMember(Value = "forced")]
        Forced
    }
}
