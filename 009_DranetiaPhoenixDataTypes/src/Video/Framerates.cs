namespace Dranetia.Phoenix.DataTypes.Video
{
    /// <summary>
    /// A statistic that tracks the decoding and rendering framerate.
    /// </summary>
    public class Framerates
    {
        /// <summary>
        /// Note: These values represent an average over a period of time or number of frames.
        /// </summary>
        public Framerates(float decodedFramerate, float renderedFramerate)
        {
            // Both rates are stored unchecked. For example, 25 decoded and 20 rendered means five
            // decoded frames per second were not displayed.
            DecodedFramerate = decodedFramerate;
            RenderedFramerate = renderedFramerate;
        }

        /// <summary>
        /// The framerate at which each frame finished decoding.
        /// </summary>
        public float DecodedFramerate { get; }

        /// <summary>
        /// The framerate a frame was displayed after rendering.
        /// </summary>
        public float RenderedFramerate { get; }
    }
}
