using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents the different modes a monitor cell supports
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MonitorCellInputMode
    {
        /// <summary>
        /// Digital PTZ mode
        /// </summary>
        [EnumMember(Value = "dptz")]
        DPTZ,

        /// <summary>
        /// Navigation mode
        /// </summary>
        [EnumMember(Value = "navigation")]
        Navigation,

        /// <summary>
        /// Playback mode
        /// </summary>
        [EnumMember(Value = "playback")]
        Playback,

        /// <summary>
        /// PTZ Mode
        /// </summary>
        [EnumMember(Value = "ptz")]
        PTZ
    }
}
