/*
 * PTZ control protocols mapped to snake_case JSON strings; the attribute constructs
 * AdvStringEnumConverter with Unknown as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    /// <summary>
    /// Enumeration to represent all available PTZ control protocols supported.
    /// </summary>
    [JsonConverter(typeof(AdvStringEnumConverter), PtzControlProtocol.Unknown)]
    public enum PtzControlProtocol
    {
        [EnumMember(Value = "coaxitron")]
        Coaxitron,
        /// <summary>
        /// The member names drop the underscore that the JSON text keeps, as in "d_protocol".
        /// </summary>
        [EnumMember(Value = "d_protocol")]
        Dprotocol,
        [EnumMember(Value = "disabled")]
        Disabled,
        [EnumMember(Value = "extended_coaxitron")]
        ExtendedCoaxitron,
        [EnumMember(Value = "p_protocol")]
        Pprotocol,
        /// <summary>
        /// Unknown alone lacks an EnumMember attribute, so no protocol string is declared for it.
        /// </summary>
        Unknown,
    }
}
