/*
 * Motion modes Disabled, Camera and Recorder, written as lowercase JSON strings; the attribute
 * constructs AdvStringEnumConverter with Disabled.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), MotionMode.Disabled)]
    public enum MotionMode
    {
        [EnumMember(Value = "disabled")]
        Disabled,
        [EnumMember(Value = "camera")]
        Camera,
        [EnumMember(Value = "recorder")]
        Recorder,
    }
}
