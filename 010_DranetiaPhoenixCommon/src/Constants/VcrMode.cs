/*
 * Playback modes for video control: live, record, pause, play, frame steps and fast seeking.
 */
namespace Dranetia.Phoenix.Common.Constants
{
    public enum VcrMode
    {
        Live,
        Record,
        Pause,
        Play,
        FrameBackward,
        FrameForward,
        FastReverse,
        FastForward,
    }
}
