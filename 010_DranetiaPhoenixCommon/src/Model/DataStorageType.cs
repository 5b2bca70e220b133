using System.Runtime.Serialization;
// ReSharper disable InconsistentNaming

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents a Data Storage Type object 
    /// </summary>
    public enum DataStorageType
    {
        [EnumMember(Value = "ds")]
        DS = 0x0,

        [EnumMember(Value = "nsm")]
        NSM = 0x1,

        [EnumMember(Value = "vxs")]
        VXS = 0x2,

        [EnumMember(Value = "edge")]
        EDGE = 0x3,

        /// <summary>
        /// Values count up by one and are not bit flags. ALL is its own value 4 and cannot be
        /// combined with the others.
        /// </summary>
        [EnumMember(Value = "all")]
        ALL = 0x4
    }
}
