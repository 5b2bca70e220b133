/*
 * Drags the playback knob along the scrubber, limited by the content width, the live position and
 * the visible part of the scroller. HandleDrag either moves the knob under the pointer or switches
 * on edge auto-scrolling. Each knob move repositions the tooltip and pushes a seek position when
 * it moves more than 0.2 px. SyncKnobWithPosition moves the knob to the view model's position when
 * nothing is dragging or scrolling, then scrolls so the knob stays visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    public class KnobDragHelper : DragHelperBase
    {
        #region Constructors

        public KnobDragHelper(PlaybackScrubberBase playbackScrubber, FrameworkElement draggableElement) : base(playbackScrubber, draggableElement)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Entering the knob with the left button already held raises a synthetic
        /// MouseLeftButtonDown on it, so the base press handler records a start point and captures
        /// the mouse as if the press began on the knob.
        /// </summary>
        protected override void _element_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                MouseButtonEventArgs mouseEvent = new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, MouseButton.Left);
                mouseEvent.RoutedEvent = UIElement.MouseLeftButtonDownEvent;
                (sender as FrameworkElement).RaiseEvent(mouseEvent);
            }
        }

        /// <summary>
        /// Clamps a requested left edge in three stages: content bounds, then the live position,
        /// then the scroller viewport. It then adds scrollingOffset and applies the result.
        /// </summary>
        public override void UpdateKnobLeft(double newLeft, double scrollingOffset = 0)
        {
            if (ViewModel == null)
            {
                return;
            }

            double knobRadius = PlaybackScrubber.GetKnobRadius();
            // Keeps the knob centre within the content: left ranges from -radius to
            // ScrubberContentWidth - radius.
            if (newLeft < -knobRadius)
            {
                newLeft = -knobRadius;
            }
            else if (newLeft + knobRadius > PlaybackScrubber.ScrubberContentWidth)
            {
                newLeft = PlaybackScrubber.ScrubberContentWidth - knobRadius;
            }

            // Example: radius 8, LivePosition 500, requested 495 gives 503 > 500, so left becomes
            // 492. The scrolling offset is dropped so the knob stays pinned at live.
            if (ViewModel.LivePosition > 0 && newLeft + knobRadius > ViewModel.LivePosition)
            {
                newLeft = ViewModel.LivePosition - knobRadius;
                scrollingOffset = 0;
            }

            // Knob edges in Scroller coordinates; the knob is shifted back fully onscreen,
            // checking the left edge first.
            Point knobViewportPos = PlaybackScrubber.scrubWrapper.TranslatePoint(new Point(newLeft, 0), Scroller);
            double leftBoundary = knobViewportPos.X;
            double rightBoundary = knobViewportPos.X + Knob.ActualWidthWithMargins();
            if (leftBoundary < 0) // is knob offscreen to the left?
            {
                newLeft += (0 - leftBoundary);
            }
            else if (rightBoundary > Scroller.ActualWidth) // is knob offscreen to the right?
            {
                newLeft -= rightBoundary - Scroller.ActualWidth;
            }
            newLeft += scrollingOffset;

            double currentLeft = Canvas.GetLeft(Knob);
            if (newLeft != currentLeft)
            {
                Canvas.SetLeft(Knob, newLeft);
                UpdateKnobTooltipLeft(newLeft, scrollingOffset);

                // Push new position if we moved the knob more than 0.2 pixels
                if (Math.Abs(newLeft - currentLeft) > 0.2)
                {
                    PlaybackScrubber.PushSeekPosition();
                }
            }
        }

        public override double UpdateKnobTooltipLeft(double? knobLeft = null, double scrollingOffset = 0)
        {
            if (KnobTooltip == null)
            {
                return double.NaN;
            }

            if (PlaybackScrubber.IsDrawing)
            {
                return double.NaN;
            }

            double knobTooltipWith = KnobTooltip.ActualWidth;
            if (knobTooltipWith == 0d)
            {
                KnobTooltip.Measure(new Size(double.MaxValue, double.MaxValue));
                knobTooltipWith = KnobTooltip.DesiredSize.Width;
            }

            double newLeft = (knobLeft ?? Canvas.GetLeft(Knob)) + PlaybackScrubber.GetKnobRadius() - knobTooltipWith / 2d;
            Point knobTooltipPos = PlaybackScrubber.scrubWrapper.TranslatePoint(new Point(newLeft, 0d), Scroller);
            if (knobTooltipPos.X < 0)
            {
                newLeft -= knobTooltipPos.X;
            }
            else if (knobTooltipPos.X + knobTooltipWith > Scroller.ActualWidth)
            {
                newLeft -= (knobTooltipPos.X + knobTooltipWith - Scroller.ActualWidth);
            }
            newLeft += scrollingOffset;

            double currentLeft = Canvas.GetLeft(KnobTooltip);
            if (newLeft != currentLeft)
            {
                Canvas.SetLeft(KnobTooltip, newLeft);
                return newLeft;
            }
            return double.NaN;
        }

        /// <summary>
        /// Skipped while dragging or auto-scrolling, or when Position equals SeekToPosition and
        /// checkLastPushedPosition is set, unless force is true.
        /// </summary>
        public override void SyncKnobWithPosition(bool checkLastPushedPosition = true, bool force = false)
        {
            if (ViewModel == null)
            {
                return;
            }

            if (!force)
            {
                if (ViewModel.IsDragging || ScrollRight || ScrollLeft
                || (checkLastPushedPosition && DateTime.Equals(ViewModel.Position, ViewModel.SeekToPosition))) //Don't update knob on same position pushed, as position may have changed to be slightly off
                {
                    return;
                }
            }

            // Subtracting the radius puts the knob's centre on the pixel for ViewModel.Position.
            double knobNewLeft = PlaybackScrubber.DateTimeToPixel(ViewModel.Position) - PlaybackScrubber.GetKnobRadius();
            double oldKnobLeft = Canvas.GetLeft(Knob);
            Canvas.SetLeft(Knob, knobNewLeft);
            UpdateKnobTooltipLeft(knobNewLeft);
            EnsureKnobInViewPort(oldKnobLeft - knobNewLeft, true, force);
        }

        /// <summary>
        /// Scrolls when the knob's left edge is at or past the viewport's left edge, or its right
        /// edge at or past the right edge. With centering, the knob lands near mid-viewport. With
        /// forceJumpToCenter, any knob not exactly at the midpoint is scrolled.
        /// </summary>
        protected override void EnsureKnobInViewPort(double knobLeftDelta = 0d, bool jumpToCenterIfOutOfViewPort = true, bool forceJumpToCenter = false)
        {
            if (ViewModel == null)
            {
                return;
            }

            if (ViewModel.IsDragging || ScrollRight || ScrollLeft)
                return;

            double knobleft = Canvas.GetLeft(Knob);
            Point knobViewportPos = PlaybackScrubber.scrubWrapper.TranslatePoint(new Point(knobleft, 0), Scroller);

            double rightBoundary = knobViewportPos.X + Knob.ActualWidthWithMargins();
            double centerOffset = 0;
            if (jumpToCenterIfOutOfViewPort || forceJumpToCenter)
            {
                centerOffset = Scroller.ActualWidth / 2;
            }

            if (knobViewportPos.X <= 0 || (forceJumpToCenter && knobViewportPos.X < Scroller.ActualWidth / 2))
            {
                // Example: width 400, offset 1000, knob at X -50, centering on: the new offset is
                // 1000 - 50 - 200 = 750, which puts the knob at X 200.
                Scroll(Scroller.HorizontalOffset + knobViewportPos.X - centerOffset);
            }
            else if (rightBoundary >= Scroller.ActualWidth || (forceJumpToCenter && knobViewportPos.X > Scroller.ActualWidth / 2))
            {
                if (jumpToCenterIfOutOfViewPort || forceJumpToCenter)
                {
                    centerOffset -= Knob.ActualWidth;
                }
                Scroll(Scroller.HorizontalOffset + (rightBoundary - Scroller.ActualWidth) + centerOffset);
            }

        }

        /// <summary>
        /// In this method mousePositionInKnob holds the pointer relative to Scroller, and
        /// mousePositionInScroller holds it relative to Knob.
        /// </summary>
        protected override void HandleDrag(Point mousePosition, MouseEventArgs e)
        {
            bool newScrollState = false;
            bool scrollLeft = false, scrollRight = false;

            Point mousePositionInKnob = e.GetPosition(Scroller);
            Point mousePositionInScroller = e.GetPosition(Knob);
            double xPositionInKnob = mousePositionInScroller.X;
            if (xPositionInKnob < 0)
                xPositionInKnob = 0;
            else if (xPositionInKnob > Knob.ActualWidth)
            {
                xPositionInKnob = Knob.ActualWidth;
            }
            double knobRadius = PlaybackScrubber.GetKnobRadius();
            // Converts the pointer to the knob centre's X in the scroller. The grab point inside
            // the knob, clamped to its width, is replaced by the radius. Example: radius 8, grab
            // at 8, pointer at 5 gives 5, which is within 8, so scrolling left starts.
            Point scrollerRelativePosition = new Point(mousePositionInKnob.X - (xPositionInKnob - knobRadius), 0);
            if (scrollerRelativePosition.X <= knobRadius && Scroller.HorizontalOffset > 0)
            {
                newScrollState = !ScrollLeft;
                scrollLeft = true;
            }
            else if (scrollerRelativePosition.X >= Scroller.ActualWidth - knobRadius)
            {
                newScrollState = !ScrollRight;
                scrollRight = true;
            }

            // The knob follows the pointer only off the edges, or on the move that first switches
            // an edge scroll on; after that the timer moves it.
            if ((scrollLeft == false && scrollRight == false) || newScrollState)
            {
                Point mousePositionInScrubber = e.GetPosition(PlaybackScrubber.scrubWrapper);
                // Subtracting the press point inside the element keeps the grab offset: pressed 5
                // px in, pointer at 300 gives left 295.
                UpdateKnobLeft(mousePositionInScrubber.X - _dragStart.Value.X);
            }

            ScrollLeft = scrollLeft;
            ScrollRight = scrollRight;
        }

        #endregion Methods
    }
}
