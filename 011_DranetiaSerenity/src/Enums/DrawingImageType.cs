/*
 * Drawing image formats, with no JSON attributes; Unknown comes first, so
 * default(DrawingImageType) is Unknown.
 */
namespace Dranetia.Serenity.Enums
{
    public enum DrawingImageType
    {
        Unknown,
        Jpeg,
        Geodatabase,
        Png,
        Dwg
    }
}
