/*
 * Recurrence periods that are read from and written to JSON as lowercase strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// StringEnumConverter uses the EnumMember values, so Monthly is written as "monthly".
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RecurrenceType
    {
        [EnumMember(Value = "daily")]
        Daily,
        [EnumMember(Value = "monthly")]
        Monthly,
        [EnumMember(Value = "yearly")]
        Yearly,
        [EnumMember(Value = "weekly")]
        Weekly
    }
}
