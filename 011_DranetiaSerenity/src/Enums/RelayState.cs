/*
 * Relay states, each with a lowercase JSON string; the attribute constructs AdvStringEnumConverter
 * with Unknown as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), RelayState.Unknown)]
    public enum RelayState
    {
        [EnumMember(Value = "active")]
        Active,

        [EnumMember(Value = "inactive")]
        Inactive,

        [EnumMember(Value = "unknown")]
        Unknown,
    }
}
