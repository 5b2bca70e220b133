/*
 * Video render modes as JSON strings; the attribute constructs AdvStringEnumConverter with
 * Standard as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), RenderType.Standard)]
    public enum RenderType
    {
        [EnumMember(Value = "evo")]
        Evo,
        [EnumMember(Value = "fisheye")]
        Fisheye,
        /// <summary>
        /// The Optera strings put a dot before the angle, as in "optera.180", while the member
        /// names join the parts, as in Optera180.
        /// </summary>
        [EnumMember(Value = "optera.180")]
        Optera180,
        [EnumMember(Value = "optera.270")]
        Optera270,
        [EnumMember(Value = "optera.360")]
        Optera360,
        [EnumMember(Value = "standard")]
        Standard,
    }
}
