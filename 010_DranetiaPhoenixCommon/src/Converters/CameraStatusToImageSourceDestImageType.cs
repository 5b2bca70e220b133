/*
 * Two values naming the kind of destination image: normal or sequence list.
 */
namespace Dranetia.Phoenix.Common.Converters
{
    public enum CameraStatusToImageSourceDestImageType
    {
        Normal,
        SequenceList
    }
}
