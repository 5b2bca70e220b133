/*
 * Names three analytic behaviours, which Newtonsoft's StringEnumConverter reads and writes as the
 * snake_case strings in each EnumMember attribute instead of member names or numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    /// <summary>
    /// Type of the analytic behavior.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AnalyticBehaviorType
    {
        [EnumMember(Value = "object_line_counter")]
        OBJECT_LINE_COUNTER,

        [EnumMember(Value = "object_in_zone")]
        OBJECT_IN_ZONE,

        [EnumMember(Value = "object_wrong_way")]
        OBJECT_WRONG_WAY
    }
}
