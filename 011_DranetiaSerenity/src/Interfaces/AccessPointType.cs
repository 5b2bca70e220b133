/*
 * Lists the kinds of access point, which Json.NET writes and reads as strings rather than numbers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AccessPointType
    {
        [EnumMember(Value = @"unknown")]
        Unknown, // unknown

        [EnumMember(Value = @"door")]
        Door, // door

        /// <summary>
        /// The converter uses this attribute, so DoorWithReader appears in JSON as
        /// door_with_reader.
        /// </summary>
        [EnumMember(Value = @"door_with_reader")]
        DoorWithReader, // door_with_reader

        [EnumMember(Value = @"gate")]
        Gate // gate
    }
}
