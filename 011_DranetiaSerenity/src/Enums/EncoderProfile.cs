/*
 * Lists video encoder profiles as lowercase strings; the attribute constructs
 * AdvStringEnumConverter with Unknown as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), EncoderProfile.Unknown)]
    public enum EncoderProfile
    {
        [EnumMember(Value = "advanced_simple")]
		AdvancedSimple,
        [EnumMember(Value = "baseline")]
		Baseline,
        [EnumMember(Value = "extended")]
		Extended,
        [EnumMember(Value = "high")]
		High,
        [EnumMember(Value = "main")]
		Main,
        [EnumMember(Value = "main10")]
		Main10,
        [EnumMember(Value = "simple")]
		Simple,
        /// <summary>
        /// Unknown is the only member here without an EnumMember attribute, so no wire string is
        /// declared for it.
        /// </summary>
        Unknown
    }
}
