using Newtonsoft.Json;
using Dranetia.Serenity.Utils;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Configuration state (configured, configuring, failed, unconfigured), mapped by
    /// AdvStringEnumConverter to the exact EnumMember strings written below.
    /// </summary>
    [JsonConverter(typeof(AdvStringEnumConverter), 3)]
    public enum VxConfigStatus
    {
        [EnumMember(Value = "conﬁgured")]
        CONFIGURED,
        [EnumMember(Value = "conﬁguring")]
        CONFIGURING,
        [EnumMember(Value = "failed")]
        FAILED,
        [EnumMember(Value = "unconﬁgured")]
        UNCONFIGURED
    }
}
