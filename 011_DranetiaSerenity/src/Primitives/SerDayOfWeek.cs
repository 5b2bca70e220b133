/*
 * Lists the weekdays, Monday first, which Newtonsoft.Json reads and writes as the three-letter
 * lowercase codes from EnumMember instead of names or numbers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace Dranetia.Serenity.Primitives
{
    /// <summary>
    /// Defines the possible days of the week in Serenity.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerDayOfWeek
    {
        /// <summary>
        /// Monday has underlying value 0, while System.DayOfWeek gives Sunday 0, so an integer cast
        /// between the two maps to the wrong days.
        /// </summary>
        [EnumMember(Value = "mon")]
        MONDAY,
        [EnumMember(Value = "tue")]
        TUESDAY,
        [EnumMember(Value = "wed")]
        WEDNESDAY,
        [EnumMember(Value = "thu")]
        THURSDAY,
        [EnumMember(Value = "fri")]
        FRIDAY,
        [EnumMember(Value = "sat")]
        SATURDAY,
        [EnumMember(Value = "sun")]
        SUNDAY,
    }
}
