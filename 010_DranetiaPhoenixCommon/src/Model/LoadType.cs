using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents the possible load types
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LoadType
    {
        /// <summary>
        /// CPU load
        /// </summary>
        [EnumMember(Value = "cpu")]
        CPU,

        /// <summary>
        /// GPU load
        /// </summary>
        [EnumMember(Value = "gpu")]
        GPU,

        /// <summary>
        /// Memory load
        /// </summary>
        [EnumMember(Value = "memory")]
        Memory
    }
}
