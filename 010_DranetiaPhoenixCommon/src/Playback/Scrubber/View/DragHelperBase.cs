/*
 * Turns mouse input on a draggable scrubber element into drag gestures and drives edge
 * auto-scrolling of the scrubber's scroller. A left-button press records the start point and
 * captures the mouse. Each move then decides whether a drag has begun and hands positions to the
 * subclass's HandleDrag. Release pushes a seek position if the pointer really moved, then resets
 * all drag state. Setting ScrollLeft or ScrollRight starts or stops a 50 ms timer, and each tick
 * scrolls by ScrollPixelsPerTick and shifts the knob by the distance actually scrolled, through
 * the subclass's UpdateKnobLeft.
 */
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Playback.Scrubber.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    public abstract class DragHelperBase : ScrubberHelper
    {
        #region Fields

        /// <summary>
        /// Press point relative to the draggable element; null from release until the next press,
        /// and dereferenced only while the button-down flag is set.
        /// </summary>
        protected Point? _dragStart;

        /// <summary>
        /// The same press point translated into Scroller coordinates.
        /// </summary>
        protected Point? _dragStartRelativeToScroller;

        protected double _dragStartOffset;

        /// <summary>
        /// Captured from ViewModel.IsLive at press; it changes which pointer movements count as a
        /// real drag.
        /// </summary>
        protected bool _isDraggingFromLive;

        private readonly DispatcherTimer _autoScrollTimer;

        /// <summary>
        /// Holds -1 only until the constructor stores the scroller's current offset.
        /// </summary>
        private double _autoScrollLastOffset = -1;

        private bool _scrollRight;

        private bool _scrollLeft;

        /// <summary>
        /// Set on press and cleared on release; moves are ignored unless it is set and the left
        /// button is still pressed.
        /// </summary>
        private bool _elementMouseButtonDown;

        private readonly static TimeSpan DRAG_START_THRESHOLD = TimeSpan.FromMilliseconds(500);

        protected readonly static double DRAG_MOVE_THRESHOLD = 3;

        /// <summary>
        /// True once the pointer passed DRAG_MOVE_THRESHOLD in a qualifying direction; decides
        /// whether release pushes a seek position.
        /// </summary>
        private bool _hasBeenDragged;

        private DateTime _dragStartTime = DateTime.Now;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Subscribes the element's mouse handlers and creates the auto-scroll timer without
        /// starting it. The tooltip size handler is attached only if KnobTooltip already exists at
        /// construction.
        /// </summary>
        public DragHelperBase(PlaybackScrubberBase playbackScrubber, FrameworkElement draggableElement) : base(playbackScrubber)
        {
            ScrollPixelsPerTick = 10;
            DraggableElement = draggableElement;

            DraggableElement.MouseLeftButtonDown += _element_MouseLeftButtonDown;
            DraggableElement.MouseUp += _element_MouseUp;
            DraggableElement.MouseMove += _element_MouseMove;
            DraggableElement.MouseEnter += _element_MouseEnter;

            if (KnobTooltip != null)
            {
                KnobTooltip.SizeChanged += KnobTooltip_SizeChanged;
            }

            _autoScrollTimer = new DispatcherTimer();
            _autoScrollTimer.Interval = new TimeSpan(0, 0, 0, 0, 50);
            _autoScrollTimer.Tick += AutoScrollTimer_Tick;
            _autoScrollLastOffset = Scroller.HorizontalOffset;
        }

        /// <summary>
        /// MinWidth only ever grows, so the tooltip keeps the widest width it has reported; a
        /// narrower new size leaves it unchanged.
        /// </summary>
        private void KnobTooltip_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (KnobTooltip != null)
            {
                if (e.NewSize.Width > KnobTooltip.MinWidth)
                {
                    KnobTooltip.MinWidth = e.NewSize.Width;
                }
            }
        }

        #endregion Constructors

        #region Methods

        protected virtual void _element_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Called on every move once ViewModel.IsDragging is set, with the pointer relative to the
        /// draggable element.
        /// </summary>
        protected abstract void HandleDrag(Point mousePosition, MouseEventArgs e);

        private void _element_MouseMove(object sender, MouseEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            if (_elementMouseButtonDown && e.LeftButton == MouseButtonState.Pressed)
            {
                UIElement element = (UIElement)sender;
                Point mousePosition = e.GetPosition(element);

                var xDiff = mousePosition.X - _dragStart.Value.X;
                var xExceedsThreshold = Math.Abs(xDiff) > DRAG_MOVE_THRESHOLD;
                // Once set, stays set until release. From live, xDiff is measured left of the
                // press point, e.g. -4 px qualifies but +4 px does not.
                _hasBeenDragged = _hasBeenDragged || _isDraggingFromLive && xDiff < 0 && xExceedsThreshold || !_isDraggingFromLive && xExceedsThreshold;
                // A drag starts after more than 3 px of horizontal movement, or once
                // DRAG_START_THRESHOLD has elapsed per HasDurationElapsed while the button is
                // still held.
                if (!ViewModel.IsDragging)
                {
                    if (xExceedsThreshold || _dragStartTime.HasDurationElapsed(DRAG_START_THRESHOLD))
                    {
                        ViewModel.IsDragging = true;
                    }
                }

                if (ViewModel.IsDragging)
                {
                    HandleDrag(mousePosition, e);
                }
            }
        }

        private void _element_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            _elementMouseButtonDown = false;
            ((UIElement)sender).ReleaseMouseCapture();
            _dragStart = null;
            _dragStartRelativeToScroller = null;

            // A press and release with no qualifying movement pushes nothing.
            if (_hasBeenDragged)
            {
                PlaybackScrubber.PushSeekPosition();
            }
            ViewModel.IsDragging = false;
            // Clearing both flags goes through HandleScrollTimer and stops the auto-scroll timer.
            ScrollLeft = false;
            ScrollRight = false;
            // Zero delta and no centering: the subclass may scroll the knob back into view, but
            // never to the centre.
            EnsureKnobInViewPort(0d, false, false);
            _isDraggingFromLive = false;
            _hasBeenDragged = false;
        }

        private void _element_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            _isDraggingFromLive = ViewModel.IsLive;
            _hasBeenDragged = false;
            _dragStartTime = DateTime.Now;

            _elementMouseButtonDown = true;
            UIElement element = (UIElement)sender;
            _dragStart = e.GetPosition(element);
            // Stored with the scroller offset so later moves can be related to where the drag
            // began.
            _dragStartRelativeToScroller = element.TranslatePoint(_dragStart.Value, Scroller);
            _dragStartOffset = Scroller.HorizontalOffset;
            // Capture keeps move and up events coming to this element after the pointer leaves it,
            // so release always reaches _element_MouseUp.
            element.CaptureMouse();
        }

        /// <summary>
        /// Centres the tooltip over the knob, keeps it inside the scroller's visible width, then
        /// adds scrollingOffset. Returns the new left, or NaN if there is no tooltip, the scrubber
        /// is drawing, or the position did not change.
        /// </summary>
        public virtual double UpdateKnobTooltipLeft(double? knobLeft = null, double scrollingOffset = 0)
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
            // Before first layout ActualWidth is 0, so the width is measured with unbounded space
            // instead.
            if (knobTooltipWith == 0d)
            {
                KnobTooltip.Measure(new Size(double.MaxValue, double.MaxValue));
                knobTooltipWith = KnobTooltip.DesiredSize.Width;
            }

            // Example: knob left 100, radius 8, tooltip width 60 gives 100 + 8 - 30 = 78, the
            // tooltip's centre on the knob's centre.
            double newLeft = (knobLeft ?? Canvas.GetLeft(Knob)) + PlaybackScrubber.GetKnobRadius() - knobTooltipWith / 2d;
            Point knobTooltipPos = PlaybackScrubber.knobCanvas.TranslatePoint(new Point(newLeft, 0d), Scroller);
            // Only one edge is corrected; a tooltip wider than the scroller is aligned to the left
            // edge.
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

        #endregion Methods

        #region Properties

        public double ScrollArea { get; set; }

        public double ScrollPixelsPerTick { get; set; }

        private void StartTimer()
        {
            _autoScrollTimer.Start();
        }

        public void StopTimer()
        {
            _autoScrollTimer.Stop();
        }

        public bool ScrollLeft
        {
            get { return _scrollLeft; }
            set
            {
                _scrollLeft = value;
                HandleScrollTimer();
            }
        }

        /// <summary>
        /// Runs on every ScrollLeft or ScrollRight assignment; it starts the timer only if it is
        /// not already running.
        /// </summary>
        private void HandleScrollTimer()
        {
            if (ScrollLeft || ScrollRight)
            {
                if (!_autoScrollTimer.IsEnabled)
                {
                    StartTimer();
                }
            }
            else
            {
                StopTimer();
            }
        }

        public bool ScrollRight
        {
            get { return _scrollRight; }
            set
            {
                _scrollRight = value;
                HandleScrollTimer();
            }
        }

        protected FrameworkElement DraggableElement { get; set; }

        /// <summary>
        /// Each tick stops at the scroll limit for the active direction: ScrollableWidth when
        /// scrolling right, 0 when scrolling left.
        /// </summary>
        private void AutoScrollTimer_Tick(object sender, EventArgs e)
        {
            if (ScrollRight == false && ScrollLeft == false)
            {
                return;
            }

            if (ScrollRight && Scroller.HorizontalOffset == Scroller.ScrollableWidth)
            {
                return;
            }

            if (ScrollLeft && Scroller.HorizontalOffset == 0)
            {
                return;
            }

            // Example scrolling right: offset 200, step 10, ScrollableWidth 205. Target 210 is
            // clamped by Scroll to 204, offsetDiff is 6, so the knob moves 10 - 6 = 4 px.
            double offset = Scroller.HorizontalOffset + (ScrollRight ? ScrollPixelsPerTick : -ScrollPixelsPerTick);
            double newOffset = Scroll(offset);
            double offsetDiff = offset - newOffset;
            double updateKnobOffset = ScrollRight ? ScrollPixelsPerTick - offsetDiff : -ScrollPixelsPerTick + offsetDiff;
            // The knob is moved only when the target differs from the stored value, and the offset
            // Scroll returned is stored for the next comparison.
            if (_autoScrollLastOffset != offset)
            {
                UpdateKnobLeft(Canvas.GetLeft(Knob) + updateKnobOffset, updateKnobOffset);
                _autoScrollLastOffset = newOffset;
            }
        }

        public abstract void UpdateKnobLeft(double newLeft, double scrollingOffset = 0);

        public virtual void SyncKnobWithPosition(bool checkLastPushedPosition = true, bool force = false)
        {
        }

        protected virtual void EnsureKnobInViewPort(double knobLeftDelta = 0d, bool jumpToCenterIfOutOfViewPort = true, bool forceJumpToCenter = false)
        {
        }

        #endregion Properties

        /// <summary>
        /// A target past ScrollableWidth becomes ScrollableWidth - 1; targets below zero are passed
        /// on unchanged. Returns the offset requested from SmoothScrollToHorizontalOffset.
        /// </summary>
        internal double Scroll(double offset)
        {
            if (offset > Scroller.ScrollableWidth)
            {
                offset = Scroller.ScrollableWidth - 1;
            }
            PlaybackScrubber.SmoothScrollToHorizontalOffset(offset);
            return offset;
        }

        /// <summary>
        /// Both ends are inclusive: a pixel equal to HorizontalOffset or to HorizontalOffset +
        /// ViewportWidth counts as inside.
        /// </summary>
        internal bool IsPixelWithinViewPort(double pixel)
        {
            if (pixel < Scroller.HorizontalOffset)
            {
                return false;
            }
            if (pixel > Scroller.HorizontalOffset + Scroller.ViewportWidth)
            {
                return false;
            }
            return true;
        }
    }
}
