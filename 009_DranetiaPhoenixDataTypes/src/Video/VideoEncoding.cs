/*
 * Lists video codecs. Unknown is zero, so an unset value reads as Unknown.
 */
namespace Dranetia.Phoenix.DataTypes.Video
{
    public enum VideoEncoding
    {
        Unknown,
        H264,
        H265,
        MPEG4,
        JPEG,
    }
}
