/*
 * Recording frame rate, normal or low, mapped by AdvStringEnumConverter to the lowercase strings
 * in its EnumMember attributes.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Utils;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(AdvStringEnumConverter), 0)]
    public enum RecordFramerate
    {
        [EnumMember(Value = "normal")]
        Normal,
        [EnumMember(Value = "low")]
        Low
    }
}
