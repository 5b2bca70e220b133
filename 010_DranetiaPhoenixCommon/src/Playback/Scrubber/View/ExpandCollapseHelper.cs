/*
 * Delays expanding and collapsing the playback scrubber as the mouse enters and leaves it. An
 * expand timer (250 ms) and a collapse timer (500 ms) run on the dispatcher at Input priority, and
 * at most one is running at a time. Mouse-over or StayExpanded changes restart them through
 * ResetExpandCollapseTimers. When a timer fires, TrySetIsExpanded rechecks the ViewModel before
 * changing IsExpanded.
 */
using System;
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    public class ExpandCollapseHelper : ScrubberHelper
    {
        private const int DELAY_EXPAND_INTERVAL_MS = 250;
        private const int DELAY_COLLAPSE_INTERVAL_MS = 500;

        private readonly DispatcherTimer _delayExpandTimer = new DispatcherTimer(DispatcherPriority.Input);
        private readonly DispatcherTimer _delayCollapseTimer = new DispatcherTimer(DispatcherPriority.Input);

        public ExpandCollapseHelper(PlaybackScrubberBase playbackScrubber) : base(playbackScrubber)
        {
            _delayExpandTimer.Interval = TimeSpan.FromMilliseconds(DELAY_EXPAND_INTERVAL_MS);
            _delayExpandTimer.Tick += (s, e) => TrySetIsExpanded(true);

            _delayCollapseTimer.Interval = TimeSpan.FromMilliseconds(DELAY_COLLAPSE_INTERVAL_MS);
            _delayCollapseTimer.Tick += (s, e) => TrySetIsExpanded(false);
        }
        /// <summary>
        /// Example: the mouse enters and the expand timer starts. If the mouse is still over the
        /// scrubber after 250 ms, the last branch expands it. If it left, the timers are restarted,
        /// which normally picks the collapse timer. StayExpanded, or not being live, forces the
        /// expanded state.
        /// </summary>
        private void TrySetIsExpanded(bool desiredIsExpanded)
        {
            if (ViewModel == null)
            {
                ClearExpandCollapseTimers();
            }
            else if (ViewModel.StayExpanded || !ViewModel.IsLive)
            {
                ClearExpandCollapseTimers();
                if (!ViewModel.IsExpanded)
                {
                    ViewModel.IsExpanded = true;
                }
            }
            else if (desiredIsExpanded && !ViewModel.IsMouseOverScrubber)
            {
                ResetExpandCollapseTimers();
            }
            else if (!desiredIsExpanded && ViewModel.IsMouseOverScrubber)
            {
                ResetExpandCollapseTimers();
            }
            else
            {
                ClearExpandCollapseTimers();
                ViewModel.IsExpanded = desiredIsExpanded;
            }
        }

        public void ClearExpandCollapseTimers()
        {
            _delayExpandTimer.Stop();
            _delayCollapseTimer.Stop();
        }

        private void ResetExpandCollapseTimers()
        {
            ClearExpandCollapseTimers();

            if (ViewModel == null)
            {
                return;
            }

            // An open context menu keeps choosing the expand timer even when the mouse is off the
            // scrubber. Each tick then comes back here and restarts it every 250 ms until the menu
            // closes or the mouse returns.
            if (ViewModel.IsMouseOverScrubber || ViewModel.IsScrubberContextMenuOpen)
            {
                _delayExpandTimer.Start();
            }
            else
            {
                _delayCollapseTimer.Start();
            }
        }

        internal void IsMouseOverScrubberChanged()
        {
            if (ViewModel == null)
            {
                return;
            }

            // With StayExpanded set, no timer is started; the expanded state is set right away.
            if (!ViewModel.StayExpanded)
            {
                ResetExpandCollapseTimers();
            }
            else
            {
                TrySetIsExpanded(true);
            }
        }

        internal void StayExpandedPropertyChanged()
        {
            // The same logic serves both triggers, because StayExpanded decides between a delayed
            // and an immediate change.
            IsMouseOverScrubberChanged();
        }
    }
}
