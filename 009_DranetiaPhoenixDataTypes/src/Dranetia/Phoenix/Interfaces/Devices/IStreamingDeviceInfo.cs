namespace Dranetia.Phoenix.Interfaces.Devices
{
    /// <summary>
    /// What kind of device a video source is, as recognised from its data.
    /// </summary>
    public interface IStreamingDeviceInfo
    {
        bool IsImmersive { get; }

        StreamingDeviceType DeviceType { get; }
    }
}
