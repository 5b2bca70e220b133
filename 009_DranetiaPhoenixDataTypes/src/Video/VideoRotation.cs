/*
 * Lists rotations whose numeric values equal the angle in degrees, so casting one to int gives
 * degrees.
 */
namespace Dranetia.Phoenix.DataTypes.Video
{
    public enum VideoRotation
    {
        Rotate0   = 0,
        Rotate90  = 90,
        Rotate180 = 180,
        Rotate270 = 270,
    }
}
