namespace Dranetia.Phoenix.Interfaces.Devices
{
    /// <summary>
    /// Kind of a streaming device. Recorder is the default, for a source that nothing else fits.
    /// </summary>
    public enum StreamingDeviceType
    {
        Recorder,
        Encoder,

        /// <summary>
        /// A camera with a hardware pan-tilt head; the recognisers set this value.
        /// </summary>
        Hardware,

        /// <summary>
        /// The name under which the data source reads a hardware pan-tilt camera: the same value as
        /// <see cref="Hardware"/>.
        /// </summary>
        PanTiltZoom = Hardware,

        Fisheye,
        Optera,
        Evolution,
    }
}
