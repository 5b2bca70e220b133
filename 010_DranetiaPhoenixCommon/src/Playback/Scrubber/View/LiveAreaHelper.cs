/*
 * Places the live area on the scrubber canvas, from the live time's pixel to the end of the
 * content, and records in the view model where live sits. UpdateLivePosition converts LiveTime to
 * a pixel and sets the in-range and in-viewport flags. DrawLiveArea uses those flags to show,
 * move, resize or collapse the liveArea element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    public class LiveAreaHelper : ScrubberHelper
    {
        #region Fields

        /// <summary>
        /// Last left applied to the live area; starts at 0, so a live position of exactly 0 is not
        /// applied until it changes.
        /// </summary>
        private double _lastLeft;
        #endregion Fields

        #region Constructors

        public LiveAreaHelper(PlaybackScrubberBase playbackScrubber) : base(playbackScrubber)
        {
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns false without touching the view model when there is no view model or live area,
        /// or the scrubber or its wrapper is not loaded.
        /// </summary>
        private bool UpdateLivePosition()
        {
            if (ViewModel == null || PlaybackScrubber.liveArea == null)
            {
                return false;
            }

            if (!PlaybackScrubber.IsLoaded || !PlaybackScrubber.scrubWrapper.IsLoaded)
            {
                return false;
            }

            ViewModel.LivePosition = PlaybackScrubber.DateTimeToPixel(ViewModel.LiveTime);
            // Live lies in range only when its pixel is less than the wrapper's actual width.
            ViewModel.IsLiveAreaWithinCurrentRange = ViewModel.LivePosition < PlaybackScrubber.scrubWrapper.ActualWidth;
            if (ViewModel.IsLiveAreaWithinCurrentRange) //is live area visible?
            {
                ViewModel.IsLiveAreaWithinViewPort = PlaybackScrubber.IsPixelWithinViewPort(ViewModel.LivePosition);
            }
            else
            {
                ViewModel.IsLiveAreaWithinViewPort = false;
            }

            return true;
        }

        public void DrawLiveArea()
        {
            if (ViewModel == null || PlaybackScrubber.liveArea == null || !PlaybackScrubber.IsVisible)
            {
                return;
            }

            if (UpdateLivePosition() == false)
            {
                return;
            }

            if (ViewModel.IsLiveAreaWithinViewPort)
            {
                if (!PlaybackScrubber.liveArea.IsVisible)
                {
                    PlaybackScrubber.liveArea.Visibility = Visibility.Visible;
                }

                // Example: content width 1200 and live at 900 give a 300 px live area reaching to
                // the content end.
                if (ViewModel.LivePosition != _lastLeft)
                {
                    Canvas.SetLeft(PlaybackScrubber.liveArea, ViewModel.LivePosition);
                    PlaybackScrubber.LiveAreaWidth = PlaybackScrubber.ScrubberContentWidth - ViewModel.LivePosition;
                    _lastLeft = ViewModel.LivePosition;
                }
            }
            else if (PlaybackScrubber.liveArea.IsVisible)
            {
                // The live area is collapsed only when it is currently visible and live lies
                // outside the viewport.
                PlaybackScrubber.liveArea.Visibility = Visibility.Collapsed;
            }
        }
        #endregion Methods
    }
}
