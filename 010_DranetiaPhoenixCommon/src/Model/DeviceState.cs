/*
 * Lists device states as bit values. StringEnumConverter writes each as its lowercase EnumMember
 * string, such as "online", and Description attributes hold display text.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Phoenix.Common.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeviceState
    {
        [Description("None")]
        [EnumMember(Value = "none")]
        NONE = 0x00,

        [Description("Online")]
        [EnumMember(Value = "online")]
        ONLINE = 0x01,

        [Description("Offline")]
        [EnumMember(Value = "offline")]
        OFFLINE = 0x02,
        
        [Description("Unknown")]
        [EnumMember(Value = "unknown")]
        UNKNOWN = 0x04,

        /// <summary>
        /// ALL ORs UNKNOWN, OFFLINE and ONLINE, 4|2|1 = 7, so NONE (0) is the only member it leaves
        /// out.
        /// </summary>
        [Description("All")]
        [EnumMember(Value = "all")]
        ALL = UNKNOWN | OFFLINE | ONLINE
    }
}
