namespace Dranetia.Phoenix.Interfaces.Devices
{
    /// <summary>
    /// The video pipeline a device's stream is rendered with.
    /// </summary>
    public enum PipelineType
    {
        Unknown,
        Interlaced,
        Fisheye,
        Optera,
        Evolution,
    }
}
