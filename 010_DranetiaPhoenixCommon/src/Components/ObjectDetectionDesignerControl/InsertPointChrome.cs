/*
 * For each segment in its items, shows a hit area that offers a drag thumb at the point on the
 * segment line nearest the mouse, so a new point can be dragged out of it. Each item is wrapped in
 * an InsertPointLine, which takes its thumb from the template. The line shows and re-centres the
 * thumb as the mouse enters and moves, and hides it on leave. The drag itself is handled by the
 * thumb.
 */
using System.Drawing;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using Dranetia.Phoenix.Common.Extensions;
using Point = System.Windows.Point;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    public class InsertPointChrome : ItemsControl
    {
        static InsertPointChrome()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InsertPointChrome),
                new FrameworkPropertyMetadata(typeof(InsertPointChrome)));
        }

        /// <summary>
        /// Each generated container is an InsertPointLine; an item that is already one is used as
        /// it is.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new InsertPointLine();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is InsertPointLine;
        }
    }

    public class InsertPointLine : Control
    {
        /// <summary>
        /// Set in OnApplyTemplate. The mouse handlers use it without a null check, so the template
        /// must provide a DragPointThumb named PART_DragPointThumb.
        /// </summary>
        private DragPointThumb _dragThumb;

        public static readonly DependencyProperty StrokeThicknessProperty;
		
        public double StrokeThickness
		{
			get => (double)GetValue(StrokeThicknessProperty);
			set => SetValue(StrokeThicknessProperty, value);
		}
        
        static InsertPointLine()
        {
	        StrokeThicknessProperty = DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(InsertPointLine), new FrameworkPropertyMetadata(0.0));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InsertPointLine), new FrameworkPropertyMetadata(typeof(InsertPointLine)));
        }

        public InsertPointLine()
        {
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _dragThumb = GetTemplateChild("PART_DragPointThumb") as DragPointThumb;
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            if (CanInsertPoint)
            {
                _dragThumb.Visibility = Visibility.Visible;
                UpdateDragThumbPosition(e);
            }
        }

        private void UpdateDragThumbPosition(MouseEventArgs e)
        {
            // Expects an InsertPointLineModel as DataContext. The thumb is shifted by half its
            // size so its centre lands on the computed point.
            var insertPoint = DataContext as InsertPointLineModel;
            var position = e.GetPosition(this);
            var closestPoint = ClosestPointToLine(position,
                insertPoint.RelativePoint1.ToPoint(),
                insertPoint.RelativePoint2.ToPoint());
            Canvas.SetLeft(_dragThumb, closestPoint.X - _dragThumb.ActualWidth / 2);
            Canvas.SetTop(_dragThumb, closestPoint.Y - _dragThumb.ActualHeight / 2);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (CanInsertPoint)
            {
                if (!_dragThumb.IsVisible)
                {
                    _dragThumb.Visibility = Visibility.Visible;
                }

                UpdateDragThumbPosition(e);
            }
            else if (!_dragThumb.IsMouseOver)
            {
                _dragThumb.Visibility = Visibility.Hidden;
            }
        }

        private bool CanInsertPoint => true;

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            _dragThumb.Visibility = Visibility.Hidden;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Marking the press handled stops it from routing further up to ancestors.
            e.Handled = true;
        }

    /// <summary>
    /// Projects P onto the infinite line through A and B. Because t is not clamped, the result can
    /// lie beyond either endpoint. Example: A(0,0), B(10,0), P(4,3) give AP=(4,3), AB=(10,0),
    /// ab2=100, ap_ab=40, t=0.4, and the result (4,0). If A equals B, ab2 is 0 and t becomes NaN or
    /// infinite.
    /// </summary>
    Point ClosestPointToLine(Point P, Point A, Point B)
        {
            var AP = new Point();
            var AB = new Point();

            AP.X = P.X - A.X;
            AP.Y = P.Y - A.Y;
            AB.X = B.X - A.X;
            AB.Y = B.Y - A.Y;

            var ab2 = AB.X * AB.X + AB.Y * AB.Y;
            var ap_ab = AP.X * AB.X + AP.Y * AB.Y;

            var t = ap_ab / ab2;
    
            return new Point(A.X + AB.X * t, A.Y + AB.Y * t);
        }
    }
}
