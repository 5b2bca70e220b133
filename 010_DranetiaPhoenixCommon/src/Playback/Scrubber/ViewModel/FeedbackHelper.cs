/*
 * Shows a short-lived feedback value for the last playback command on the scrubber view model,
 * then clears it with a dispatcher timer. CurrentFeedbackChanged uses the user preference to
 * decide whether feedback is shown at all. ShowFeedback sets the value and restarts the timer, and
 * the timer's Tick stops itself and resets the value to None. Jump commands stay visible for 1.5 s
 * and everything else for 0.5 s. Static tables map feedback values to image resource names and to
 * short jump labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.Playback.Managers;
using System.Windows.Threading;
using DispatcherTimer = System.Windows.Threading.DispatcherTimer;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.ViewModel
{
    public class FeedbackHelper
    {
        private readonly IUserPreferencesProvider _userPreferencesProvider;
        private readonly IPlaybackScrubberViewModel _viewModel;

        /// <summary>
        /// One timer per helper, with its Tick handler attached in the constructor; DispatcherTimer
        /// raises Tick on the dispatcher of the thread that created it.
        /// </summary>
        private readonly DispatcherTimer _resetVisibleCommandFeedbackTimer = new DispatcherTimer();

        private static readonly TimeSpan PLAYBACK_COMMAND_FEEDBACK_TIMESPAN_SHORT = TimeSpan.FromMilliseconds(500);
        private static readonly TimeSpan PLAYBACK_COMMAND_FEEDBACK_TIMESPAN_LONG = TimeSpan.FromMilliseconds(1500);

        internal static readonly Dictionary<PlaybackCommandFeedback, string> FEEDBACK_ICON_DICTIONARY = new Dictionary<PlaybackCommandFeedback, string>
        {
            {PlaybackCommandFeedback.FrameReverse, "FrameStepTimestampBackImage"},
            {PlaybackCommandFeedback.FrameForward, "FrameStepTimestampForwardImage"}
        };

        /// <summary>
        /// Membership in this list or in JUMP_FORWARD_LIST selects the long interval; the order of
        /// the entries does not affect that check.
        /// </summary>
        internal static readonly List<PlaybackCommandFeedback> JUMP_BACK_LIST = new List<PlaybackCommandFeedback>
        {
            PlaybackCommandFeedback.JumpBack1Hour,
            PlaybackCommandFeedback.JumpBack30Minutes,
            PlaybackCommandFeedback.JumpBack1Minute,
            PlaybackCommandFeedback.JumpBack30Seconds
        };

        internal static readonly List<PlaybackCommandFeedback> JUMP_FORWARD_LIST = new List<PlaybackCommandFeedback>
        {
            PlaybackCommandFeedback.JumpForward30Seconds,
            PlaybackCommandFeedback.JumpForward1Minute,
            PlaybackCommandFeedback.JumpForward30Minutes,
            PlaybackCommandFeedback.JumpForward1Hour
        };
        /// <summary>
        /// Short labels per jump size, so JumpBack30Minutes gives "30m"; the forward table uses the
        /// same labels.
        /// </summary>
        internal static readonly Dictionary<PlaybackCommandFeedback, string> JUMP_BACK_TEXT_DICTIONARY = new Dictionary<PlaybackCommandFeedback, string>
        {
            {PlaybackCommandFeedback.JumpBack1Hour, "1h"},
            {PlaybackCommandFeedback.JumpBack30Minutes, "30m"},
            {PlaybackCommandFeedback.JumpBack1Minute, "1m"},
            {PlaybackCommandFeedback.JumpBack30Seconds, "30s"}
        };
        internal static readonly Dictionary<PlaybackCommandFeedback, string> JUMP_FORWARD_TEXT_DICTIONARY = new Dictionary<PlaybackCommandFeedback, string>
        {
            {PlaybackCommandFeedback.JumpForward30Seconds, "30s"},
            {PlaybackCommandFeedback.JumpForward1Minute, "1m"},
            {PlaybackCommandFeedback.JumpForward30Minutes, "30m"},
            {PlaybackCommandFeedback.JumpForward1Hour, "1h"}
        };
        public FeedbackHelper(IPlaybackScrubberViewModel viewModel, IUserPreferencesProvider userPreferencesProvider)
        {
            _viewModel = viewModel;
            _userPreferencesProvider = userPreferencesProvider;
            // Stopping first makes the reset one-shot, so the value is cleared once per shown
            // command.
            _resetVisibleCommandFeedbackTimer.Tick += (s, e) =>
            {
                _resetVisibleCommandFeedbackTimer.Stop();
                _viewModel.VisibleCommandFeedback = PlaybackCommandFeedback.None;
            };
        }

        public void CurrentFeedbackChanged(PlaybackCommandFeedback feedback)
        {
            // Feedback is shown only when a provider exists and its overlay setting is false; a
            // null provider or an enabled overlay clears the value to None instead.
            if (_userPreferencesProvider != null && _userPreferencesProvider.IsFeedbackOverlayEnabled == false)
            {
                ShowFeedback(feedback);
            }
            else
            {
                _viewModel.VisibleCommandFeedback = PlaybackCommandFeedback.None;
            }
        }

        private void ShowFeedback(PlaybackCommandFeedback feedback)
        {
            _viewModel.VisibleCommandFeedback = feedback;

            // Reads the value back from the view model. For None no timer is restarted, so an
            // earlier countdown that is still running still ends by setting None.
            if (_viewModel.VisibleCommandFeedback != PlaybackCommandFeedback.None)
            {
                // Stopping before setting the interval restarts the countdown, so a new command
                // shown 0.3 s into a 0.5 s display gets its own full time.
                _resetVisibleCommandFeedbackTimer.Stop();
                _resetVisibleCommandFeedbackTimer.Interval = GetFeedbackInterval(feedback);
                _resetVisibleCommandFeedbackTimer.Start();
            }
        }

        private TimeSpan GetFeedbackInterval(PlaybackCommandFeedback feedback)
        {
            // Lookups are by value: JumpBack1Minute gives 1500 ms and FrameForward gives 500 ms.
            if (JUMP_FORWARD_LIST.Contains(feedback) || JUMP_BACK_LIST.Contains(feedback))
            {
               return PLAYBACK_COMMAND_FEEDBACK_TIMESPAN_LONG;
            } 
            return PLAYBACK_COMMAND_FEEDBACK_TIMESPAN_SHORT;
        }


    }
}
