/*
 * Maps a jump distance in seconds, or a playback speed, to the PlaybackCommandFeedback value used
 * for on-screen feedback, and logs the result. Each method starts from the value for the largest
 * forward step. It then tests thresholds from the most negative upward, and the first threshold
 * the input is at or below wins. An input above every threshold keeps the default.
 */
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Playback
{
    public static class PlaybackCommandFeedbackHelper
    {
        // Helper methods to determine DVR Feedback images based on Jump seconds or Playback speed

        public static PlaybackCommandFeedback CalculateJumpCommand(int seconds)
        {
            // Default for anything above 1800 seconds. Examples: 3601 stays JumpForward1Hour, 90
            // gives JumpForward30Minutes, -45 gives JumpBack30Seconds, and every value from -29 to
            // 30, including 0, gives JumpForward30Seconds.
            var command = PlaybackCommandFeedback.JumpForward1Hour;
            if (seconds <= -60 * 60)
            {
                command = PlaybackCommandFeedback.JumpBack1Hour;
            }
            else if (seconds <= -30 * 60)
            {
                command = PlaybackCommandFeedback.JumpBack30Minutes;
            }
            else if (seconds <= -60)
            {
                command = PlaybackCommandFeedback.JumpBack1Minute;
            }
            else if (seconds <= -30)
            {
                command = PlaybackCommandFeedback.JumpBack30Seconds;
            }
            else if (seconds <= 30)
            {
                command = PlaybackCommandFeedback.JumpForward30Seconds;
            }
            else if (seconds <= 60)
            {
                command = PlaybackCommandFeedback.JumpForward1Minute;
            }
            else if (seconds <= 30 * 60)
            {
                command = PlaybackCommandFeedback.JumpForward30Minutes;
            }
            Log.Debug(command.ToString());
            return command;
        }

        public static PlaybackCommandFeedback CalculatePlayCommand(double speed)
        {
            // Default for speeds above 64, and also for NaN, since every comparison with NaN is
            // false. Examples: -3 gives FastReverse2, 1.5 gives FastForward2, 3 gives
            // FastForward4.
            var command = PlaybackCommandFeedback.FastForward128;
            if (speed <= -128)
            {
                command = PlaybackCommandFeedback.FastReverse128;
            }
            else if (speed <= -64)
            {
                command = PlaybackCommandFeedback.FastReverse64;
            }
            else if (speed <= -32)
            {
                command = PlaybackCommandFeedback.FastReverse32;
            }
            else if (speed <= -16)
            {
                command = PlaybackCommandFeedback.FastReverse16;
            }
            else if (speed <= -8)
            {
                command = PlaybackCommandFeedback.FastReverse8;
            }
            else if (speed <= -4)
            {
                command = PlaybackCommandFeedback.FastReverse4;
            }
            else if (speed <= -2)
            {
                command = PlaybackCommandFeedback.FastReverse2;
            }
            else if (speed <= -1)
            {
                command = PlaybackCommandFeedback.FastReverse1;
            }
            else if (speed <= -.5)
            {
                command = PlaybackCommandFeedback.FastReverseHalf;
            }
            else if (speed <= -.25)
            {
                command = PlaybackCommandFeedback.FastReverseQuarter;
            }
            else if (speed <= -.125)
            {
                command = PlaybackCommandFeedback.FastReverseEighth;
            }
            else if (speed == 0)
            {
                // Exact zero is tested only after all negative thresholds, so only speeds above
                // -0.125 reach it.
                command = PlaybackCommandFeedback.Pause;
            }
            else if (speed <= .125)
            {
                // Positive speeds up to 0.125 land here, as do other values that passed every
                // earlier check.
                command = PlaybackCommandFeedback.FastForwardEighth;
            }
            else if (speed <= .25)
            {
                command = PlaybackCommandFeedback.FastForwardQuarter;
            }
            else if (speed <= .5)
            {
                command = PlaybackCommandFeedback.FastForwardHalf;
            }
            else if (speed <= 1)
            {
                command = PlaybackCommandFeedback.Play;
            }
            else if (speed <= 2)
            {
                command = PlaybackCommandFeedback.FastForward2;
            }
            else if (speed <= 4)
            {
                command = PlaybackCommandFeedback.FastForward4;
            }
            else if (speed <= 8)
            {
                command = PlaybackCommandFeedback.FastForward8;
            }
            else if (speed <= 16)
            {
                command = PlaybackCommandFeedback.FastForward16;
            }
            else if (speed <= 32)
            {
                command = PlaybackCommandFeedback.FastForward32;
            }
            else if (speed <= 64)
            {
                command = PlaybackCommandFeedback.FastForward64;
            }

            Log.Debug(command.ToString());
            return command;
        }
    }
}
