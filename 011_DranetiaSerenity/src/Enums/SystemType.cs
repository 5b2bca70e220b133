using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    /// <summary>
    /// Unlicensed is passed to the converter. The wire strings are three-letter abbreviations apart
    /// from unlicensed.
    /// </summary>
    [JsonConverter(typeof(AdvStringEnumConverter), SystemType.Unlicensed)]
    public enum SystemType
    {
        /// <summary>
        /// The Camera is currently unlicensed.
        /// </summary>
        [EnumMember(Value = "unlicensed")]
        Unlicensed,

        /// <summary>
        /// The Camera is licensed by an Enterprise Recorder.
        /// </summary>
        [EnumMember(Value = "ent")]
        Enterprise,

        /// <summary>
        /// The Camera is licensed by a Professional Recorder.
        /// </summary>
        [EnumMember(Value = "pro")]
        Professional,

        /// <summary>
        /// The Camera is licensed by an Ultimate Recorder.
        /// </summary>
        [EnumMember(Value = "ult")]
        Ultimate,

        /// <summary>
        /// The Camera is licensed by a Camera software license.
        /// </summary>
        [EnumMember(Value = "cam")]
        Camera,

        [EnumMember(Value = "unconfigured")]
        Unconfigured,

        [EnumMember(Value = "xcluster_master")]
        xClusterMaster,
    }
}
