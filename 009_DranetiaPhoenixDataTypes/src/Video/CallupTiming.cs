using NodaTime;

namespace Dranetia.Phoenix.DataTypes.Video
{
    /// <summary>
    /// Timing milestones of a video call-up, relative to the start time.
    /// </summary>
    public class CallupTiming
    {
        /// <summary>
        /// Every milestone is stored as an offset from startTime. For example, start 10:00:00.000
        /// and first frame 10:00:01.250 give FirstFrameTime 1.25 s.
        /// </summary>
        public CallupTiming(
            Instant startTime,
            Instant videoAddCallTime,
            Instant vxdStartTime,
            Instant rtspConnectStartTime,
            Instant rtspCommunicationStartTime,
            Instant rtspPlay1Time,
            Instant rtspPlay2Time,
            Instant firstPacketTime,
            Instant lastPacketOfFirstIFrameTime,
            Instant firstFrameTime)
        {
            StartTime = startTime;
            VideoAddCallTime = ToDuration(videoAddCallTime, startTime);
            VxdStartTime = ToDuration(vxdStartTime, startTime);
            RtspConnectionStartTime = ToDuration(rtspConnectStartTime, startTime);
            RtspCommunicationStartTime = ToDuration(rtspCommunicationStartTime, startTime);
            // When both play instants are equal, only one play command is counted. The first is
            // then reported as zero and RtspPlay2Time carries the value.
            RtspPlay1Time = rtspPlay1Time == rtspPlay2Time ? Duration.Zero : rtspPlay1Time - startTime;
            RtspPlay2Time = ToDuration(rtspPlay2Time, startTime);
            FirstPacketTime = ToDuration(firstPacketTime, startTime);
            LastPacketOfFirstIFrameTime = ToDuration(lastPacketOfFirstIFrameTime, startTime);
            FirstFrameTime = ToDuration(firstFrameTime, startTime);
        }

        /// <summary>
        /// Milestone times have been changed to durations, but there is code that assumes they are Instant.MinValue.
        /// To safeguard against this, we check for Instant.MinValue. The other option was to change all the
        /// milestones to a nullable type, but this involves much bigger changes.
        /// </summary>
        private Duration ToDuration(Instant timestamp, Instant startTime)
        {
            // A milestone left at Instant.MinValue becomes zero instead of a huge negative span. A
            // milestone reached exactly at startTime also reads zero.
            if (timestamp == Instant.MinValue)
                return Duration.Zero;

            // A milestone earlier than startTime gives a negative duration.
            return timestamp - startTime;
        }

        /// <summary>
        /// Time after the socket connection is first established. Any preceding timing work is not included.
        /// </summary>
        public Instant StartTime { get; }

        /// <summary>
        /// Time after the initial request was made by the UI.
        /// </summary>
        public Duration VideoAddCallTime { get; }

        /// <summary>
        /// Time for vxd to be called.
        /// </summary>
        public Duration VxdStartTime { get; }

        /// <summary>
        /// Time for the RTSP connection to be started.
        /// </summary>
        public Duration RtspConnectionStartTime { get; }

        /// <summary>
        /// Time for the RTSP communication to be started.
        /// </summary>
        public Duration RtspCommunicationStartTime { get; }

        /// <summary>
        /// Time of the first RTSP play command.
        /// </summary>
        public Duration RtspPlay1Time { get; }

        /// <summary>
        /// Time of the second RTSP play command.
        /// </summary>
        public Duration RtspPlay2Time { get; }

        /// <summary>
        /// Time for the first package received from the server. This packet isn't necessarily rendered.
        /// </summary>
        public Duration FirstPacketTime { get; }

        /// <summary>
        /// Time for the last packet of the first key-frame received from server.
        /// </summary>
        public Duration LastPacketOfFirstIFrameTime { get; }

        /// <summary>
        /// Time for the DirectX surface to receive content first time.
        /// </summary>
        public Duration FirstFrameTime { get; }

        /// <summary>
        /// Total call up time (time to get a picture on the screen from the point that a request is made)
        /// </summary>
        public Duration TotalCallupTime => FirstFrameTime;
    }
}
