using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents the Service Type enumeration of the Phoenix Domain service types.
    /// </summary>
    [JsonConverter(typeof (StringEnumConverter))]
    public enum ServiceType
    {
        /// <summary>
        /// The invalid service type.
        /// </summary>
        Invalid = 0,

        /// <summary>Direct Type</summary>
        [EnumMember(Value = "AccessPoint")]
        AccessPoint,

        /// <summary>Direct Type</summary>
        [EnumMember(Value = "AlarmInput")]
        AlarmInput,

        /// <summary>Direct Type</summary>
        [EnumMember(Value = "DataSource")]
        DataSource,

        /// <summary>Direct Type</summary>
        [EnumMember(Value = "DataStorage")]
        DataStorage,

        /// <summary>Direct Type</summary>
        [EnumMember(Value = "Device")]
        Device,

        /// <summary>Direct Type</summary>
        [EnumMember(Value = "Monitor")]
        Monitor,

        /// <summary>Direct Type</summary>
        [EnumMember(Value = "RelayOutput")]
        RelayOutput
    }
}
