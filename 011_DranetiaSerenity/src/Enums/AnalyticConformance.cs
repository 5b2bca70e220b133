using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Enums
{
    /// <summary>
    /// Type of the analytic conformance.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AnalyticConformance
    {
        /// <summary>
        /// DNN.
        /// </summary>
        [EnumMember(Value = "dranetia_dnn")]
        DRANETIA_DNN,

        /// <summary>
        /// Profile M.
        /// </summary>
        [EnumMember(Value = "profile_m")]
		PROFILE_M
    }
}
