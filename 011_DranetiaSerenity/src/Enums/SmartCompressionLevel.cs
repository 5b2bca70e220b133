/*
 * Smart compression levels as lowercase JSON strings; Unknown, which the attribute passes to
 * AdvStringEnumConverter's constructor, has no EnumMember string.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), SmartCompressionLevel.Unknown)]
    public enum SmartCompressionLevel
    {
        [EnumMember(Value = "disabled")]
        Disabled,
        [EnumMember(Value = "high")]
        High,
        [EnumMember(Value = "low")]
        Low,
        [EnumMember(Value = "medium")]
        Medium,
        Unknown
    }
}
