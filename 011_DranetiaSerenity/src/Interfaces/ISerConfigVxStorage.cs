/*
 * Storage configuration: gap filler settings, an outbound bitrate cap, a required retention limit,
 * a pruning threshold and an XCast string, plus up to two video stream sources.
 * VideoStreamSourceSupportedTypes lists the allowed source types, and
 * IsVideoStreamSource2Supported tells whether the nullable second source applies.
 */
using System.Collections.Generic;
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigVxStorage : IModifiableResource
    {
        bool? GapFiller { get; set; }

        int? GapFillerAttempts { get; set; }

        int? GapFillerDownloads { get; set; }

        int? GapFillerInterval { get; set; }

        int? MaxOutboundBitrate { get; set; }

        int RetentionLimit { get; set; }

        int? PruningThreshold { get; set; }

        VideoStreamSourceType VideoStreamSource { get; set; }

        List<VideoStreamSourceType> VideoStreamSourceSupportedTypes { get; }

        bool IsVideoStreamSource2Supported { get; }

        VideoStreamSourceType? VideoStreamSource2 { get; set; }

        string XCast { get; set; }
    }
}
