/*
 * Lists the states an access point can report, carried in JSON as the lowercase string on each
 * member.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Without this converter Json.NET would write the number, so Locked would appear as 4 rather
    /// than locked.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AccessStatus
    {
        /// <summary>
        /// Unknown is the zero value, so an unset field of this type holds it.
        /// </summary>
        [EnumMember(Value = @"unknown")]
        Unknown, // unknown

        [EnumMember(Value = @"closed")]
        Closed, // closed

        [EnumMember(Value = @"faulted")]
        Faulted, // faulted

        [EnumMember(Value = @"forced")]
        Forced, // forced

        [EnumMember(Value = @"locked")]
        Locked, // locked

        [EnumMember(Value = @"opened")]
        Opened, // opened

        [EnumMember(Value = @"propped")]
        Propped, // propped

        [EnumMember(Value = @"unlocked")]
        Unlocked // unlocked
    }
}
