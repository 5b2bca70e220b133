namespace Dranetia.Phoenix.UI.Cell.Playback
{
    /// <summary>
    ///     Feedback shown to the user following a playback click
    /// </summary>
    public enum PlaybackCommandFeedback
    {
        /// <summary>
        ///     None
        /// </summary>
        None,

        /// <summary>
        ///     Bookmark
        /// </summary>
        Bookmark,

        /// <summary>
        ///     FastReverse128
        /// </summary>
        FastReverse128,

        /// <summary>
        ///     FastReverse64
        /// </summary>
        FastReverse64,

        /// <summary>
        ///     FastReverse32
        /// </summary>
        FastReverse32,

        /// <summary>
        ///     FastReverse16
        /// </summary>
        FastReverse16,

        /// <summary>
        ///     FastReverse8
        /// </summary>
        FastReverse8,

        /// <summary>
        ///     FastReverse4
        /// </summary>
        FastReverse4,

        /// <summary>
        ///     FastReverse2
        /// </summary>
        FastReverse2,

        /// <summary>
        ///     FastReverse1
        /// </summary>
        FastReverse1,

        /// <summary>
        ///     FrameReverse
        /// </summary>
        FrameReverse,

        /// <summary>
        ///     Play
        /// </summary>
        Play,

        /// <summary>
        ///     Pause
        /// </summary>
        Pause,

        /// <summary>
        ///     FrameForward
        /// </summary>
        FrameForward,

        /// <summary>
        ///     FastForwardEighth
        /// </summary>
        FastForwardEighth,

        /// <summary>
        ///     FastForwardQuarter
        /// </summary>
        FastForwardQuarter,

        /// <summary>
        ///     FastForwardHalf
        /// </summary>
        FastForwardHalf,

        /// <summary>
        ///     FastForward2
        /// </summary>
        FastForward2,

        /// <summary>
        ///     FastForward4
        /// </summary>
        FastForward4,

        /// <summary>
        ///     FastForward8
        /// </summary>
        FastForward8,

        /// <summary>
        ///     FastForward16
        /// </summary>
        FastForward16,

        /// <summary>
        ///     FastForward32
        /// </summary>
        FastForward32,

        /// <summary>
        ///     FastForward64
        /// </summary>
        FastForward64,

        /// <summary>
        ///     FastForward128
        /// </summary>
        FastForward128,

        /// <summary>
        ///     GoLive
        /// </summary>
        GoLive,

        /// <summary>
        ///     RecordStart
        /// </summary>
        RecordStart,

        /// <summary>
        ///     RecordStop
        /// </summary>
        RecordStop,

        /// <summary>
        ///     JumpBack1Hour
        /// </summary>
        JumpBack1Hour,

        /// <summary>
        ///     JumpBack30Minutes
        /// </summary>
        JumpBack30Minutes,

        /// <summary>
        ///     JumpBack1Minute
        /// </summary>
        JumpBack1Minute,

        /// <summary>
        ///     JumpBack30Seconds
        /// </summary>
        JumpBack30Seconds,

        /// <summary>
        ///     JumpForward30Seconds
        /// </summary>
        JumpForward30Seconds,

        /// <summary>
        ///     JumpForward1Minute
        /// </summary>
        JumpForward1Minute,

        /// <summary>
        ///     JumpForward30Minutes
        /// </summary>
        JumpForward30Minutes,

        /// <summary>
        ///     JumpForward1Hour
        /// </summary>
        JumpForward1Hour,

        /// <summary>
        ///     NextClip
        /// </summary>
        NextClip,

        /// <summary>
        ///     PreviousClip
        /// </summary>
        PreviousClip,
    }
}
