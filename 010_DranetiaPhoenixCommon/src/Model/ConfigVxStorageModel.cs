namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Storage settings of a recorder as the client edits them (retention and pruning in
    /// days); the REST client turns them into the server's form.
    /// </summary>
    public class ConfigVxStorageModel
    {
        public bool IsGapFillerEnabled { get; set; }

        public int? GapFillerAttempts { get; set; }

        public int? GapFillerDownloads { get; set; }

        public int? GapFillerInterval { get; set; }

        public int? MaxOutboundBitrate { get; set; }

        /// <summary>How long recordings are kept, in days.</summary>
        public double RetentionLimit { get; set; }

        /// <summary>When pruning starts, in days; null for never.</summary>
        public double? PruningThreshold { get; set; }

        public VideoStreamSourceType VideoStreamSource { get; set; }

        /// <summary>The second stream to record; <see cref="VideoStreamSourceType.Null"/> for none.</summary>
        public VideoStreamSourceType VideoStreamSource2 { get; set; } = VideoStreamSourceType.Null;

        public XCastType XCast { get; set; }
    }
}
