namespace Dranetia.Phoenix.DataTypes.Video
{
    /// <summary>
    /// Lowest compares the underlying enum numbers, which rise with quality except for TertiaryStream:
    /// it is numbered last but ranks just below SecondaryStream.
    /// </summary>
    public static class VideoQualityExtensions
    {
        /// <summary>
        /// Retrieve the VideoQuality enum that is the lowest in value (quality-wise) out of two enums.
        /// </summary>
        /// <param name="instanceA">This VideoQuality.</param>
        /// <param name="instanceB">Other VideoQuality to compare to.</param>
        /// <returns>The VideoQuality Enum with lower quality.</returns>
        public static VideoQuality Lowest(this VideoQuality instanceA, VideoQuality instanceB) => Rank(instanceB) < Rank(instanceA) ? instanceB : instanceA;

        private static double Rank(VideoQuality quality) => quality == VideoQuality.TertiaryStream ? (int)VideoQuality.SecondaryStream - 0.5 : (int)quality;
    }
}
