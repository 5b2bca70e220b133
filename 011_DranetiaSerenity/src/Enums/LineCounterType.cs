/*
 * Line counter direction modes; StringEnumConverter writes them as the lowercase EnumMember
 * strings, so JSON holds "bidirectional" rather than a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    /// <summary>
    /// Type of the line counter.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LineCounterType
    {
        [EnumMember(Value = "bidirectional")]
        BIDIRECTIONAL,

        [EnumMember(Value = "omnidirectional")]
        OMNIDIRECTIONAL,

        [EnumMember(Value = "unidirectional")]
        UNIDIRECTIONAL
    }
}
