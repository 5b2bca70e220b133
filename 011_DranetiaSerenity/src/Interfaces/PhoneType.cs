/*
 * Phone number kinds, converted to and from JSON through AdvStringEnumConverter using the
 * snake_case strings set by each EnumMember attribute.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Utils;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Json.NET passes the 3 to the converter's constructor as an argument.
    /// </summary>
    [JsonConverter(typeof(AdvStringEnumConverter), 3)]
    public enum PhoneType
    {
        [EnumMember(Value = "home")]
        Home,
        [EnumMember(Value = "home_fax")]
        HomeFax,
        [EnumMember(Value = "mobile")]
        Mobile,
        [EnumMember(Value = "other")]
        Other,
        [EnumMember(Value = "pager")]
        Pager,
        [EnumMember(Value = "work")]
        Work,
        [EnumMember(Value = "work_fax")]
        WorkFax,
    }
}
