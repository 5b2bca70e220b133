/*
 * Enumerates the feedback a playback command can report. Values are implicit in declaration order,
 * from None at 0 to PreviousClip at 39, so inserting a member shifts every later value.
 */
namespace Dranetia.Phoenix.Common.Playback
{
    /// <summary>
    /// Represents the possible feedback from the current playback command being executed.
    /// </summary>
    public enum PlaybackCommandFeedback
    {
        None,
        Bookmark,
        /// <summary>
        /// Reverse speeds run from fastest to slowest and forward speeds from slowest to fastest
        /// around Play (14) and Pause (15). This places FrameReverse at 13 and FrameForward at 16.
        /// </summary>
        FastReverse128,
        FastReverse64,
        FastReverse32,
        FastReverse16,
        FastReverse8,
        FastReverse4,
        FastReverse2,
        FastReverse1,
        FastReverseHalf,
        FastReverseQuarter,
        FastReverseEighth,
        FrameReverse,

        Play,
        Pause,

        FrameForward,
        FastForwardEighth,
        FastForwardQuarter,
        FastForwardHalf,
        FastForward2,
        FastForward4,
        FastForward8,
        FastForward16,
        FastForward32,
        FastForward64,
        FastForward128,

        GoLive,
        RecordStart,
        RecordStop,

        JumpBack1Hour,
        JumpBack30Minutes,
        JumpBack1Minute,
        JumpBack30Seconds,
        JumpForward30Seconds,
        JumpForward1Minute,
        JumpForward30Minutes,
        JumpForward1Hour,

        NextClip,
        PreviousClip
    }
}
