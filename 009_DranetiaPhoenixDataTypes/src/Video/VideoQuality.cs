/*
 * Lists stream quality levels numbered implicitly from zero in declaration order, so NoVideo is
 * the default value.
 */
namespace Dranetia.Phoenix.DataTypes.Video
{
    public enum VideoQuality
    {
        NoVideo,
        JpegThumbnail,
        JpegStreaming,
        SIFStream,
        D1Stream,
        SecondaryStream,
        HighQuality,
        TertiaryStream,
    }
}
