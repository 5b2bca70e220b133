using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Requests
{
    /// <summary>
    /// Body for editing storage settings. Only the retention limit and the first stream source are
    /// required; the other values may be null.
    /// </summary>
    internal class SerEditConfigVxStorageRequest
    {
        /// <summary>
        /// Creates request for editing storage properties.
        /// </summary>
        public SerEditConfigVxStorageRequest(
            int retentionLimit,
            int? pruningThreshold,
            VideoStreamSourceType videoStreamSource,
            VideoStreamSourceType? videoStreamSource2,
            string xcast,
            bool? isGapFillerEnabled,
            int? gapFillerAttempts,
            int? gapFillerDownloads,
            int? gapFillerInterval,
            int? maxOutboundBitrate)
        {
            // The constructor parameter isGapFillerEnabled maps to the gap_filler field.
            GapFiller = isGapFillerEnabled;
            GapFillerAttempts = gapFillerAttempts;
            GapFillerDownloads = gapFillerDownloads;
            GapFillerInterval = gapFillerInterval;
            MaxOutboundBitrate = maxOutboundBitrate;
            // Retention is a non-nullable int, so leaving it unset would send 0 days.
            RetentionLimit = retentionLimit;
            PruningThreshold = pruningThreshold;
            VideoStreamSource = videoStreamSource;
            VideoStreamSource2 = videoStreamSource2;
            XCast = xcast;
        }

        /// <summary>
        /// Indicates whether the gap-filler is enabled on this VxStorage.
        /// </summary>
        [JsonProperty(PropertyName = "gap_filler")]
        public bool? GapFiller { get; set; }

        /// <summary>
        /// Indicates the number of times to attempt a download a segment of missing video from remote storage.
        /// </summary>
        [JsonProperty(PropertyName = "gap_filler_attempts")]
        public int? GapFillerAttempts { get; set; }

        /// <summary>
        /// Indicates the maximum number of simultaneous downloads that of video segments from remote storage.
        /// </summary>
        [JsonProperty(PropertyName = "gap_filler_downloads")]
        public int? GapFillerDownloads { get; set; }

        /// <summary>
        /// Indicates the number of seconds to wait between download attempts.
        /// </summary>
        [JsonProperty(PropertyName = "gap_filler_interval")]
        public int? GapFillerInterval { get; set; }

        /// <summary>
        /// Indicates the maximum outbound bitrate (in Kbps) of this VxStorage.
        /// </summary>
        [JsonProperty(PropertyName = "max_outbound_bitrate")]
        public int? MaxOutboundBitrate { get; set; }

        /// <summary>
        /// Indicates the total amount of time to store video (in days) for each VxS in a cluster from the present time into the past.
        /// </summary>
        [JsonProperty(PropertyName = "retention_limit")]
        public int RetentionLimit { get; set; }

        /// <summary>
        /// Indicates the percentage at which to begin pruning video from a VxS. When the total video archived by a given
        /// VxS for all DataSources reaches this threshold, Storage will begin removing the oldest video for all DataSources 
        /// that are assigned to that VxS, regardless of the retention limit configured.
        /// </summary>
        [JsonProperty(PropertyName = "pruning_threshold")]
        public int? PruningThreshold { get; set; }

        /// <summary>
        /// How the VxStorage should store video. Either proxy/passthrough or transcast either from VxEncoder or VxCore.
        /// </summary>
        [JsonProperty(PropertyName = "video_stream_source")]
        public VideoStreamSourceType VideoStreamSource { get; set; }

        /// <summary>
        /// Optional property. How the VxStorage should store video. Either proxy/passthrough or transcast either from VxEncoder or VxCore.
        /// </summary>
        [JsonProperty(PropertyName = "video_stream_source_2")]
        public VideoStreamSourceType? VideoStreamSource2 { get; set; }

        /// <summary>
        /// The cast this VxStorage instance should join on the Media Gateway. Required if the Video Stream Source 
        /// is configured to be Transcast from VxCore or transcast.
        /// </summary>
        [JsonProperty(PropertyName = "xcast")]
        public string XCast { get; set; }
    }
}
