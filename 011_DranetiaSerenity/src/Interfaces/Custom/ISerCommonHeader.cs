using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Every launch message carries this header. Receivers check DataType, which is written by
    /// name, to know how to read the rest of the message.
    /// </summary>
    public interface ISerCommonHeader
    {
        /// <summary>
        /// The data type of the request
        /// </summary>
        [JsonProperty("data_type")]
        [JsonConverter(typeof(StringEnumConverter))]
        DataType DataType { get; set; }

        /// <summary>
        /// The version of the request
        /// </summary>
        [JsonProperty("version")]
        string Version { get; set; }
    }
}
