/*
 * Declares analytic capability values that Newtonsoft.Json reads and writes as lowercase strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Primitives
{
    /// <summary>
    /// StringEnumConverter uses the EnumMember values, so renaming a member leaves its JSON text
    /// unchanged.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerAnalyticCapability
    {
        [EnumMember(Value = "object_line_counter_events")]
        OBJECT_LINE_COUNTER_EVENTS,        
        [EnumMember(Value = "object_line_counter_reset")]
        OBJECT_LINE_COUNTER_RESET        
    }

}
