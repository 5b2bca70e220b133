/*
 * Video, audio and metadata stream encodings, mapped by AdvStringEnumConverter to lowercase
 * EnumMember strings.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Utils;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(AdvStringEnumConverter), 6)]
    public enum StreamFormat
    {
        [EnumMember(Value = "h264")]
        H264,
        [EnumMember(Value = "h265")]
        H265,
        [EnumMember(Value = "mpeg4")]
        MPEG4,
        [EnumMember(Value = "jpeg")]
        JPEG,
        [EnumMember(Value = "g711")]
        G711,
        [EnumMember(Value = "metadata")]
        METADATA,
        /// <summary>
        /// Unknown has no EnumMember string, unlike every other member here.
        /// </summary>
        Unknown
    }
}
