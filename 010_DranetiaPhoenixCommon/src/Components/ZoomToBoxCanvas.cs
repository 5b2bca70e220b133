/*
 * A WPF control that lets the user drag a rectangle with the left mouse button and passes the
 * result to a command. Mouse down captures the mouse and records an anchor point. Each move
 * redraws the template's box path from that anchor to the clamped cursor. Mouse up reads the
 * rectangle back, drops it if its area is under the threshold, and otherwise packs the control
 * size and rectangle into ZoomToBoxData for Command. Escape, lost capture and IsActive turning
 * false all end in Reset, which clears the anchor, the drawn box and the move subscription.
 */
namespace Dranetia.Phoenix.Common.Components
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Extensions.NumericExtensions;
    using Dranetia.Phoenix.Interfaces.Ptz;
    using Extensions;

    [TemplatePart(Name = "PART_Canvas", Type = typeof(Canvas))]
    [TemplatePart(Name = "PART_Box", Type = typeof(Path))]
    public class ZoomToBoxCanvas : Control
    {
        /// <summary>
        /// Compared with the rectangle's GetArea result on mouse up, so it acts as an area rather
        /// than a side length, and only values strictly below it are rejected.
        /// </summary>
        private const int IS_BOX_THRESHOLD_PX = 36;

        /// <summary>
        /// Sentinel meaning no drag is in progress. It is tested with Point.Equals, which compares
        /// NaN coordinates with double.Equals and so finds NaN equal to NaN; the == operator would
        /// never match.
        /// </summary>
        private static readonly Point NoPoint = new Point(double.NaN, double.NaN);

        public static readonly DependencyProperty BoxFillBrushProperty =
            DependencyProperty.Register("BoxFillBrush",
                                        typeof(Brush),
                                        typeof(ZoomToBoxCanvas),
                                        new PropertyMetadata(Brushes.Transparent));

        public static readonly DependencyProperty BoxBorderBrushProperty =
            DependencyProperty.Register("BoxBorderBrush",
                                        typeof(Brush),
                                        typeof(ZoomToBoxCanvas),
                                        new PropertyMetadata(Brushes.Transparent));

        public static readonly DependencyProperty BoxBorderThicknessProperty =
            DependencyProperty.Register("BoxBorderThickness",
                                        typeof(Thickness),
                                        typeof(ZoomToBoxCanvas),
                                        new PropertyMetadata(new Thickness(1.0)));

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive",
                                        typeof(bool),
                                        typeof(ZoomToBoxCanvas),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsActiveChanged));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command",
                                        typeof(ICommand),
                                        typeof(ZoomToBoxCanvas));

        private Path _box;
        /// <summary>
        /// Holds the mouse-down position while a drag is under way, and NoPoint otherwise.
        /// </summary>
        private Point _anchorPoint = NoPoint;

        public ZoomToBoxCanvas()
        {
            MouseLeftButtonDown += ZoomToBoxCanvas_MouseDown;
            MouseLeftButtonUp += ZoomToBoxCanvas_MouseUp;
            MouseMove += ZoomToBoxCanvas_MouseMove;
            KeyDown += ZoomToBoxCanvas_KeyDown;
            // ReleaseMouseCapture inside Reset also raises this event, so Reset can run twice; the
            // second run only repeats the same clearing steps.
            LostMouseCapture += (s, e) => Reset();
        }

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        public Brush BoxFillBrush
        {
            get => (Brush)GetValue(BoxFillBrushProperty);
            set => SetValue(BoxFillBrushProperty, value);
        }

        public Brush BoxBorderBrush
        {
            get => (Brush)GetValue(BoxBorderBrushProperty);
            set => SetValue(BoxBorderBrushProperty, value);
        }

        public Thickness BoxBorderThickness
        {
            get => (Thickness)GetValue(BoxBorderThicknessProperty);
            set => SetValue(BoxBorderThicknessProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Reset checks this part for null before using it.
            _box = (Path)GetTemplateChild("PART_Box");

            // Applies the current IsActive value once the template parts exist.
            UpdateState();
        }

        private void ZoomToBoxCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (_anchorPoint.Equals(NoPoint))
            {
                return;
            }

            UpdateBox(e.GetPosition(this));
            e.Handled = true;
        }

        private void ZoomToBoxCanvas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Reset();
                e.Handled = true;
            }
        }

        private void ZoomToBoxCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;

            // A click with no movement never sets Data, so there is no box to report.
            if (_anchorPoint.Equals(NoPoint) || _box.Data == null)
            {
                // We don't have a box, bail out
                Reset();
                return;
            }

            var boxRect = ((RectangleGeometry)_box.Data).Rect;

            if (boxRect.GetArea() < IS_BOX_THRESHOLD_PX)
            {
                // Is not considered a box; bail
                Reset();
                return;
            }

            // Built before Reset, because Reset sets the box's Data to null. The control's actual
            // size gives the frame the rectangle is measured in.
            var boxData = new ZoomToBoxData(new Size(ActualWidth, ActualHeight), boxRect);

            // Capture is released and the box cleared before the command runs, whatever the
            // command then does.
            Reset();

            // CanExecute is asked with null, while Execute receives the box data.
            if (Command?.CanExecute(null) == true)
            {
                Command.Execute(boxData);
            }
        }

        private void ZoomToBoxCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CaptureMouse())
            {
                _anchorPoint = e.GetPosition(this);
                // Removing before adding keeps repeated mouse-downs from attaching the handler
                // twice.
                MouseMove -= ZoomToBoxCanvas_MouseMove;
                MouseMove += ZoomToBoxCanvas_MouseMove;
                // Takes keyboard focus so the KeyDown handler can see Escape and cancel the drag.
                Keyboard.Focus(this);
                e.Handled = true;
            }
        }

        private void Reset()
        {
            ReleaseMouseCapture();
            MouseMove -= ZoomToBoxCanvas_MouseMove;
            _anchorPoint = NoPoint;
            if (_box != null)
            {
                _box.Data = null;
            }
        }

        private void UpdateBox(Point mousePoint)
        {
            // Clamping keeps the box inside the control: with ActualWidth 200, a cursor at x 250
            // gives 200, and a cursor at x -15 gives 0.
            var boxPointX = mousePoint.X.Clamp(0.0, ActualWidth);
            var boxPointY = mousePoint.Y.Clamp(0.0, ActualHeight);
            // Rect(Point, Point) normalises corner order. An anchor at (100,80) with the cursor at
            // (40,20) gives a rect at (40,20) of size 60 by 60.
            var rect = new Rect(_anchorPoint, new Point(boxPointX, boxPointY));

            _box.Data = new RectangleGeometry(rect);
        }

        private void UpdateState()
        {
            if (IsActive)
            {
                Visibility = Visibility.Visible;
            }
            else
            {
                // A hidden element takes no mouse input, so no new drag can start while the
                // control is inactive.
                Visibility = Visibility.Hidden;
                Reset();
            }
        }

        private static void OnIsActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ZoomToBoxCanvas)d).UpdateState();
        }
    }
}
