namespace Dranetia.Phoenix.Interfaces.Devices
{
    /// <summary>
    /// The video pipeline a device's stream is rendered with.
    /// </summary>
    public enum PipelineType
    {
        Unknown,
        Fisheye,
        Optera,
        Evolution,
    }
}
