/*
 * A camera's PTZ kind, and the target image type for camera status images.
 */
namespace Dranetia.Phoenix.Common.Constants
{
    public enum CameraPtzStatus
    {
        None,
        PTZ,
        DigitalPTZ
    }

    public enum CameraStatusToImageSourceDestImageType
    {
        Normal,
        SequenceList
    }
}
