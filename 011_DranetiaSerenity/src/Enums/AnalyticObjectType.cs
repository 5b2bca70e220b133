/*
 * Lists two analytic object kinds, which StringEnumConverter maps to and from the JSON strings
 * "person" and "vehicle".
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Enums
{
    /// <summary>
    /// Type of the analytic object.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AnalyticObjectType
    {
        [EnumMember(Value = "person")]
        PERSON,

        [EnumMember(Value = "vehicle")]
        VEHICLE
    }
}
