namespace Dranetia.Phoenix.DataTypes.Video
{
    /// <summary>
    /// A statistic that tracks the display presentation jitter.
    /// Note: These values represent an average over multiple frames.
    /// </summary>
    public class DisplayJitter
    {
        /// <summary>
        /// Values are stored as given with no range check. The ratio is a fraction of frames, and
        /// the lateness is in microseconds.
        /// </summary>
        public DisplayJitter(float lateFramesRatio, int avgFrameLatenessInUSec)
        {
            LateFramesRatio = lateFramesRatio;
            AvgFrameLatenessInUSec = avgFrameLatenessInUSec;
        }

        /// <summary>
        /// The fraction of frames that were late.
        /// </summary>
        public float LateFramesRatio { get; }

        /// <summary>
        /// The average delay from the scheduled display time.
        /// </summary>
        public int AvgFrameLatenessInUSec { get; }
    }
}
