using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Dranetia.Phoenix.Common.Model
{
    //Represents an AlarmState based on enum
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AlarmState
    {
        //Represents a Unknown state
        [EnumMember(Value = "unknown")]
        [Description("Unknown")]
        UNKNOWN,

        //Represents a Active state
        [EnumMember(Value = "active")]
        [Description("Active")]
        ACTIVE,

        //Represents a Inactive state
        [EnumMember(Value = "inactive")]
        [Description("Inactive")]
        INACTIVE
    }
}
