/*
 * Lists connection states as lowercase JSON strings; the attribute constructs
 * AdvStringEnumConverter with Disconnected as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), ConnectionStatus.Disconnected)]
    public enum ConnectionStatus
    {
        [EnumMember(Value = "connected")]
        Connected,
        [EnumMember(Value = "disabled")]
        Disabled,
        /// <summary>
        /// The member name keeps an underscore in PascalCase, while its JSON text is the
        /// all-lowercase "disabled_remotely".
        /// </summary>
        [EnumMember(Value = "disabled_remotely")]
        Disabled_Remotely,
        [EnumMember(Value = "disconnected")]
        Disconnected,
        [EnumMember(Value = "expired")]
        Expired,
        [EnumMember(Value = "failed" )]
        Failed,
        [EnumMember(Value = "pending" )]
        Pending,
    }
}
