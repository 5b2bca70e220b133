/*
 * Bundles one snapshot of video playback statistics into a single object, from bitrate and packet
 * counts to call-up timing, framerates and display jitter. Its properties are read-only after
 * construction.
 */
namespace Dranetia.Phoenix.DataTypes.Video
{
    public class VideoStatistics
    {
        public VideoStatistics(
            int bitsPerSecond,
            int streamIndex,
            bool isKeyFrameOnly,
            int numberOfLostPackets,
            int numberOfRetransmittedPackets,
            bool isGpuAccelerationActive,
            CallupTiming callupTiming,
            int pipelineLatencyInMSec,
            Framerates framerates,
            DisplayJitter displayJitter
            )
        {
            // Values are stored as given with no checks, so any of the three object references may
            // be null and readers must allow for that.
            BitsPerSecond = bitsPerSecond;
            StreamIndex = streamIndex;
            IsKeyFrameOnly = isKeyFrameOnly;
            NumberOfLostPackets = numberOfLostPackets;
            NumberOfRetransmittedPackets = numberOfRetransmittedPackets;
            IsGpuAccelerationActive = isGpuAccelerationActive;
            CallupTiming = callupTiming;
            PipelineLatencyInMSec = pipelineLatencyInMSec;
            Framerates = framerates;
            DisplayJitter = displayJitter;
        }

        public int BitsPerSecond { get; }

        public int StreamIndex { get; }

        public bool IsKeyFrameOnly { get; }

        public int NumberOfLostPackets { get; }

        public int NumberOfRetransmittedPackets { get; }

        public bool IsGpuAccelerationActive { get; }

        /// <summary>
        /// CallupTiming milestones are durations measured from its StartTime, and its
        /// TotalCallupTime is the FirstFrameTime duration.
        /// </summary>
        public CallupTiming CallupTiming { get; }

        public int PipelineLatencyInMSec { get; }

        public Framerates Framerates { get; }

        public DisplayJitter DisplayJitter { get; }
    }
}
