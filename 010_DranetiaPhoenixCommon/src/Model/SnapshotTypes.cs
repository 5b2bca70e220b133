/*
 * Lists snapshot image formats. UNKNOWN is 0, the default an unset field holds, and BMP, JPEG and
 * PNG follow as 1 to 3.
 */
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

        [Description("Png")]
        PNG = 0x03

    }
}
