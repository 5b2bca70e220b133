/*
 * Positions the scrubber's thumbnail tooltip as the mouse moves. It hides the tooltip while
 * dragging, or when the pointer is outside a band the height of the ruler just above the tooltip
 * canvas. Otherwise it converts the pointer's X over the scrub wrapper into a timestamp and asks
 * the view model to show the tooltip and load a frame. It then places the panel and its arrow with
 * Canvas.SetLeft: the panel is centred on the pointer, except near either end, where it is pinned
 * to the edge and the arrow slides to follow the pointer.
 */
using System;
using Dranetia.Phoenix.Common.Playback.Scrubber.ViewModel;
using System.Windows.Controls;
using System.Windows.Input;


namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    /// <summary>
    /// Uses the ViewModel and PlaybackScrubber members it inherits; ViewModel may be null and is
    /// checked first.
    /// </summary>
    public class ThumbnailTooltipHelper : ScrubberHelper
    {
        /// <summary>
        /// Width requested for each thumbnail, and the layout width used until the panel has been
        /// measured.
        /// </summary>
        private const int THUMBNAIL_WIDTH = 110;
        private const int THUMBNAIL_REFRESH_TIME_PER_SECONDS = 60;

        public ThumbnailTooltipHelper(PlaybackScrubberBase playbackScrubber) : base(playbackScrubber)
        {
        }

        public void UpdateThumbnailTooltipPosition(MouseEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            if (ViewModel.IsThumbnailTooltipEnabled == false)
            {
                return;
            }

            if (ViewModel.IsDragging)
            {
                ViewModel.HideThumbnailToolTip();
                return;
            }

            var postionOnArrow = e.GetPosition(PlaybackScrubber.thumbnailTooltipArrowCanvas);
            var positionTootip = e.GetPosition(PlaybackScrubber.thumbnailTooltipCanvas);

            // Points above the tooltip canvas have negative Y, so the pointer passes only when Y
            // lies between minus the ruler height and zero: with a 30 px ruler, Y = -12 passes,
            // while Y = -40 or Y = 5 hides the tooltip.
            var yPos = positionTootip.Y;
            var yMin = Math.Abs(yPos);

            if ((yMin > PlaybackScrubber.rulerCanvas.ActualHeight) || yPos > 0)
            {
                ViewModel.HideThumbnailToolTip();
                return;
            }

            var pos = e.GetPosition(PlaybackScrubber.scrubWrapper);
            var timestamp = PlaybackScrubber.PixelToDateTime(pos.X);
            // Stops here when no thumbnail is available for that time, so no frame is requested
            // and the panel keeps its last place.
            if (!ViewModel.ShowThumbnailToolTip(timestamp))
                return;

            //Request Frame
            ViewModel.LoadThumbnail(timestamp, THUMBNAIL_WIDTH);

            var panelCoords = PlaybackScrubber.thumbnailTooltipPanel.TranslatePoint(new System.Windows.Point(0, 0), PlaybackScrubber.thumbnailTooltipCanvas);
            // ActualWidth is 0 before the panel's first layout pass, so the requested thumbnail
            // width is used for layout instead.
            var thumbnailWidth = PlaybackScrubber.thumbnailTooltipPanel.ActualWidth == 0 ? THUMBNAIL_WIDTH : PlaybackScrubber.thumbnailTooltipPanel.ActualWidth;

            // The right boundary is the live position when the live area is inside the shown
            // range, else the full content width.
            var contentWidth = ViewModel.IsLiveAreaWithinCurrentRange ? ViewModel.LivePosition : PlaybackScrubber.ScrubberContentWidth;

            // Right edge, measured on the scrub wrapper: with width 110, boundary 1000 and X 980,
            // 980 + 55 > 1000, so the panel is pinned at 890 with its right side on the boundary.
            if (pos.X + thumbnailWidth / 2 > contentWidth)
            {
                if (pos.X - thumbnailWidth < contentWidth)
                {
                    Canvas.SetLeft(PlaybackScrubber.thumbnailTooltipPanel, contentWidth - thumbnailWidth);
                    Canvas.SetLeft(PlaybackScrubber.thumbnailTooltipArrow, PlaybackScrubber.thumbnailTooltipArrowCanvas.ActualWidth - PlaybackScrubber.thumbnailTooltipArrow.ActualWidth);
                }

                // The arrow then follows the pointer only while it fits fully inside the arrow
                // canvas; otherwise it stays where it was.
                if (postionOnArrow.X + PlaybackScrubber.thumbnailTooltipArrow.ActualWidth / 2 > PlaybackScrubber.thumbnailTooltipArrowCanvas.ActualWidth)
                {
                    return;
                }

                if (postionOnArrow.X - PlaybackScrubber.thumbnailTooltipArrow.ActualWidth / 2 < 0)
                {
                    return;
                }
                var arrowPos = postionOnArrow.X - PlaybackScrubber.thumbnailTooltipArrow.ActualWidth / 2;
                Canvas.SetLeft(PlaybackScrubber.thumbnailTooltipArrow, arrowPos);
                return;
            }

            // Left edge, measured on the tooltip canvas: the panel and arrow are pinned at 0 only
            // if the panel currently starts right of the pointer.
            if (positionTootip.X - thumbnailWidth / 2 < 0)
            {
                if (panelCoords.X > positionTootip.X)
                {
                    Canvas.SetLeft(PlaybackScrubber.thumbnailTooltipPanel, 0);
                    Canvas.SetLeft(PlaybackScrubber.thumbnailTooltipArrow, 0);
                }

                if (postionOnArrow.X + PlaybackScrubber.thumbnailTooltipArrow.ActualWidth / 2 > PlaybackScrubber.thumbnailTooltipArrowCanvas.ActualWidth)
                {
                    return;
                }

                if (postionOnArrow.X - PlaybackScrubber.thumbnailTooltipArrow.ActualWidth / 2 < 0)
                {
                    return;
                }

                var arrowPos = postionOnArrow.X - PlaybackScrubber.thumbnailTooltipArrow.ActualWidth / 2;
                Canvas.SetLeft(PlaybackScrubber.thumbnailTooltipArrow, arrowPos);
                return;
            }

            // Normal case: the panel is centred on the pointer, so X 300 with width 110 gives a
            // left of 245, and the arrow is centred in its canvas.
            var xPosition = positionTootip.X - thumbnailWidth / 2;

            Canvas.SetLeft(PlaybackScrubber.thumbnailTooltipArrow, PlaybackScrubber.thumbnailTooltipArrowCanvas.ActualWidth / 2 - PlaybackScrubber.thumbnailTooltipArrow.ActualWidth / 2);
            Canvas.SetLeft(PlaybackScrubber.thumbnailTooltipPanel, xPosition);
        }
    }
}
