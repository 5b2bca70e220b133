/*
 * Analytic overlay kinds; only Motion exists, and StringEnumConverter writes it as "motion".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    /// <summary>
    /// Analytic overlay type.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OverlayType
    {
        [EnumMember(Value = "motion")]
        Motion
    }
}
