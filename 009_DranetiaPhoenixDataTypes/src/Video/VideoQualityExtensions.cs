using System;

namespace Dranetia.Phoenix.DataTypes.Video
{
    /// <summary>
    /// Lowest compares the underlying enum numbers, so it relies on VideoQuality values rising with
    /// quality.
    /// </summary>
    public static class VideoQualityExtensions
    {
        /// <summary>
        /// Retrieve the VideoQuality enum that is the lowest in value (quality-wise) out of two enums.
        /// </summary>
        /// <param name="instanceA">This VideoQuality.</param>
        /// <param name="instanceB">Other VideoQuality to compare to.</param>
        /// <returns>The VideoQuality Enum with lower quality.</returns>
        public static VideoQuality Lowest(this VideoQuality instanceA, VideoQuality instanceB) => (VideoQuality) Math.Min((int)instanceA, (int)instanceB);
    }
}
