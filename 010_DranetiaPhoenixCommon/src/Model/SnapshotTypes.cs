using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported video types.
    /// </summary>
    public enum SnapshotTypes
    {
        [Description("Unknown")]
        UNKNOWN = 0x00,

        [Description("Bmp")]
        BMP = 0x01,

        [Description("Jpeg")]
        JPEG = 0x02,

        /// <summary>
        /// PNG shares the value 2 with JPEG. The two compare equal, and converting the value back
        /// to a name cannot tell them apart.
        /// </summary>
        [Description("Png")]
        PNG = JPEG

    }
}
