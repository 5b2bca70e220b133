/*
 * Lists the reasons behind a connection status, sent as lowercase strings; the attribute
 * constructs AdvStringEnumConverter with Unknown as its argument.
 */
using Dranetia.Serenity.Utils;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), ConnectionStatusReason.Unknown)]
    public enum ConnectionStatusReason
    {
        [EnumMember(Value = "credential_invalid")]
        CredentialInvalid,
        [EnumMember(Value = "denied")]
        Denied,
        /// <summary>
        /// ConnectionStatus also has Expired with the same JSON text, but the two enums are
        /// separate types and their values are not interchangeable.
        /// </summary>
        [EnumMember(Value = "expired")]
        Expired,
        [EnumMember(Value = "removed")]
        Removed,
        [EnumMember(Value = "missing")]
        Missing,
        [EnumMember(Value = "unavailable")]
        Unavailable,
        [EnumMember(Value = "unknown")]
        Unknown
    }
}
