using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Analytic object type. 
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AnalyticObjectType
    {
        /// <summary>
        /// A person
        /// </summary>
        [EnumMember(Value = "person")]
        PERSON,

        /// <summary>
        /// A vehicle
        /// </summary>
        [EnumMember(Value = "vehicle")]
        VEHICLE
    }
}
