/*
 * Which video stream or streams a source refers to, from primary through the tenth (denary), plus
 * a combined primary+secondary choice; AdvStringEnumConverter maps each member to its EnumMember
 * string.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Utils;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(AdvStringEnumConverter), 0)]
    public enum VideoStreamSourceType
    {
        [EnumMember(Value = "primary")]
        PRIMARY,
        /// <summary>
        /// The only member that names two streams. It sits between PRIMARY and SECONDARY, so the
        /// numeric values do not follow stream rank.
        /// </summary>
        [EnumMember(Value = "primary+secondary")]
        PRIMARY_SECONDARY,
        [EnumMember(Value = "secondary")]
        SECONDARY,
        [EnumMember(Value = "tertiary")]
        TERTIARY,
        [EnumMember(Value = "quaternary")]
        QUATERNARY,
        [EnumMember(Value = "quinary")]
        QUINARY,
        [EnumMember(Value = "senary")]
        SENARY,
        [EnumMember(Value = "septenary")]
        SEPTENARY,
        [EnumMember(Value = "octonary")]
        OCTONARY,
        [EnumMember(Value = "nonary")]
        NONARY,
        [EnumMember(Value = "denary")]
        DENARY
    }
}
