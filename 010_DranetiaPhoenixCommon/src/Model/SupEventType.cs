using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The converter attribute still applies to the enum even though it sits above the doc comment.
    /// The wire strings drop the underscores and are lowercase, for example EXPIRED_SUP1 is
    /// "expiredsup1" and EXTENDED_SUP is "extendedsup".
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    
    /// <summary>
    /// Represents SUP Event Types
    /// </summary>
    public enum SupEventType
    {
        /// <summary>SUP is commissioned</summary>
        [EnumMember(Value = "commissioned")]
        COMMISSIONED,

        /// <summary>SUP is decommissioned</summary>
        [EnumMember(Value = "decommissioned")]
        DECOMMISSIONED,

        /// <summary>License is Expired Sup 1</summary>
        [EnumMember(Value = "expiredsup1")]
        EXPIRED_SUP1,

        /// <summary>License is Expired Sup 3</summary>
        [EnumMember(Value = "expiredsup3")]
        EXPIRED_SUP3,

        /// <summary>License is Extended Sup</summary>
        [EnumMember(Value = "extendedsup")]
        EXTENDED_SUP,

        /// <summary>License is Installed Sup 1</summary>
        [EnumMember(Value = "installedsup1")]
        INSTALLED_SUP1,

        /// <summary>License is Installed Sup 3</summary>
        [EnumMember(Value = "installedsup3")]
        INSTALLED_SUP3,

        /// <summary>SUP is Tampered</summary>
        [EnumMember(Value = "tampered")]
        TAMPERED
    }
}
