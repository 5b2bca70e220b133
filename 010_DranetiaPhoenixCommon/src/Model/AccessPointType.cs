/*
 * Kinds of access point, written and read by Json.NET as the lowercase strings named in each
 * EnumMember rather than as numbers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Phoenix.Common.Model
{
  [JsonConverter(typeof(StringEnumConverter))]
  public enum AccessPointType
  {
    [EnumMember(Value = "unknown")]
    Unknown = 0,

    [EnumMember(Value = "door")]
    Door = 1,

    [EnumMember(Value = "door_with_reader")]
    DoorWithReader = 2,

    [EnumMember(Value = "gate")]
    Gate = 3,

    /// <summary>
    /// Without an EnumMember, this serializes as its member name.
    /// </summary>
    All = 4
  }
}
