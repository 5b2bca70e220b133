/*
 * Chooses whether video keeps its aspect ratio or stretches. Maintain is zero, so it is the
 * default.
 */
namespace Dranetia.Phoenix.DataTypes.Video
{
    public enum VideoAspectRatioMode
    {
        Maintain,
        Stretch,
    }
}
