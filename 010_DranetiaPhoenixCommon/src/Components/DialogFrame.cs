using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// The frame of a popup, with an arrow on the edge that faces the popup's placement target.
    /// The template gives the arrow as PART_Arrow (16 wide, 8 high, pointing up) on a canvas over
    /// the frame, and leaves an 8 px margin around the frame for it.
    /// </summary>
    [TemplatePart(Name = ArrowPartName, Type = typeof(FrameworkElement))]
    public class DialogFrame : ContentControl
    {
        public const string ArrowPartName = "PART_Arrow";
        private const double ArrowLength = 16;
        private const double ArrowDepth = 8;

        public static readonly DependencyProperty IsArrowEnabledProperty =
            DependencyProperty.Register("IsArrowEnabled", typeof(bool), typeof(DialogFrame),
                new FrameworkPropertyMetadata(true, OnArrowChanged));

        public static readonly DependencyProperty ArrowPlacementProperty =
            DependencyProperty.Register("ArrowPlacement", typeof(Dock), typeof(DialogFrame),
                new FrameworkPropertyMetadata(Dock.Top, OnArrowChanged));

        public static readonly DependencyProperty ArrowOffsetProperty =
            DependencyProperty.Register("ArrowOffset", typeof(double), typeof(DialogFrame),
                new FrameworkPropertyMetadata(ArrowLength, OnArrowChanged));

        private FrameworkElement _arrow;

        static DialogFrame()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogFrame), new FrameworkPropertyMetadata(typeof(DialogFrame)));
        }

        public DialogFrame()
        {
            SizeChanged += (s, e) => UpdateArrow();
        }

        public bool IsArrowEnabled
        {
            get => (bool)GetValue(IsArrowEnabledProperty);
            set => SetValue(IsArrowEnabledProperty, value);
        }

        /// <summary>
        /// The edge of the frame that carries the arrow.
        /// </summary>
        public Dock ArrowPlacement
        {
            get => (Dock)GetValue(ArrowPlacementProperty);
            set => SetValue(ArrowPlacementProperty, value);
        }

        /// <summary>
        /// Distance of the arrow's tip from the left edge (arrow on top or bottom) or from the top
        /// edge (arrow on the left or right).
        /// </summary>
        public double ArrowOffset
        {
            get => (double)GetValue(ArrowOffsetProperty);
            set => SetValue(ArrowOffsetProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _arrow = GetTemplateChild(ArrowPartName) as FrameworkElement;
            UpdateArrow();
        }

        /// <summary>
        /// Puts the arrow on the edge that faces the centre of the source's placement target,
        /// at the source's inset when it gives one, else in line with the target's centre.
        /// </summary>
        public void PositionArrow(IDialogFrameArrowHelperSource source)
        {
            var target = source.PopupPlacementTarget;
            if (target == null || PresentationSource.FromVisual(target) == null || PresentationSource.FromVisual(this) == null)
            {
                return;
            }

            var targetCenter = PointFromScreen(target.PointToScreen(new Point(target.ActualWidth / 2, target.ActualHeight / 2)));
            if (targetCenter.Y < 0 || targetCenter.Y > ActualHeight)
            {
                ArrowPlacement = targetCenter.Y < 0 ? Dock.Top : Dock.Bottom;
                ArrowOffset = (source.ArrowHorizontalInset ?? targetCenter.X) + source.ArrowOffsetHorizontalTweak;
            }
            else
            {
                ArrowPlacement = targetCenter.X < 0 ? Dock.Left : Dock.Right;
                ArrowOffset = (source.ArrowVerticalInset ?? targetCenter.Y) + source.ArrowOffsetVerticalTweak;
            }
        }

        private static void OnArrowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DialogFrame)d).UpdateArrow();
        }

        private void UpdateArrow()
        {
            if (_arrow == null)
            {
                return;
            }

            _arrow.Visibility = IsArrowEnabled ? Visibility.Visible : Visibility.Collapsed;
            var alongTop = ArrowPlacement == Dock.Top || ArrowPlacement == Dock.Bottom;
            var edgeLength = alongTop ? ActualWidth : ActualHeight;
            // The arrow stays clear of the frame's corners.
            var offset = Math.Max(ArrowLength, Math.Min(ArrowOffset, edgeLength - ArrowLength));

            Point center;
            double angle;
            switch (ArrowPlacement)
            {
                case Dock.Bottom:
                    center = new Point(offset, ActualHeight - ArrowDepth / 2);
                    angle = 180;
                    break;
                case Dock.Left:
                    center = new Point(ArrowDepth / 2, offset);
                    angle = 270;
                    break;
                case Dock.Right:
                    center = new Point(ActualWidth - ArrowDepth / 2, offset);
                    angle = 90;
                    break;
                default:
                    center = new Point(offset, ArrowDepth / 2);
                    angle = 0;
                    break;
            }

            Canvas.SetLeft(_arrow, center.X - ArrowLength / 2);
            Canvas.SetTop(_arrow, center.Y - ArrowDepth / 2);
            _arrow.RenderTransformOrigin = new Point(0.5, 0.5);
            _arrow.RenderTransform = new RotateTransform(angle);
        }
    }
}
