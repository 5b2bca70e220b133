using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Dranetia.Phoenix.Common.Model
{
    //Represents an AlarmInputType based on Enum
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AlarmInputType
    {
        //Represents a Unknown AlarmInputType
        [EnumMember(Value = "unknown")]
        [Description("Unknown")]
        UNKNOWN,

        //Represents a Alarm AlarmInputType
        [EnumMember(Value = "alarm")]
        [Description("Alarm")]
        ALARM,

        //Represents a Fire AlarmInputType
        [EnumMember(Value = "fire")]
        [Description("Fire")]
        FIRE,

        //Represents a ALL AlarmInputType
        [EnumMember(Value = "all")]
        [Description("All")]
        ALL
    }
}
