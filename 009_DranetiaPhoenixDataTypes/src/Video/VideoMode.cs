/*
 * Lists video modes. Default is zero, so it is the value of any unset field.
 */
namespace Dranetia.Phoenix.DataTypes.Video
{
    public enum VideoMode
    {
        Default,
        HighQuality,
        JpegThumbnail,
        NoVideo,
    }
}
