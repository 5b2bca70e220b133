/*
 * Lets the user rotate an element by dragging a thumb, writing the result into the Angle
 * dependency property in whole degrees. On drag start it records the centre of RelativeTo in
 * DesignerCanvas coordinates, the vector from that centre to the mouse, and the current Angle.
 * Each drag delta measures the angle between that start vector and the current mouse vector and
 * subtracts it from the saved angle. Both handlers share the private fields, and deltas are
 * ignored while no canvas has been found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components.DesignerControl.Rotate
{
	public class RotateThumb : Thumb
    {
        private double _initialAngle;
        private Vector _startVector;
        private Point _centerPoint;
        private Canvas _canvas;

		public RotateThumb()
        {
            DragDelta += new DragDeltaEventHandler(this.RotateThumb_DragDelta);
            DragStarted += new DragStartedEventHandler(this.RotateThumb_DragStarted);
        }

        private void RotateThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            if (RelativeTo != null)
            {
                _canvas = this.FindVisualParent<DesignerCanvas>();

                if (_canvas != null)
                {
                    // The centre is half the element's actual size in its own coordinates,
                    // translated to the canvas so that it and the mouse positions share one
                    // coordinate space.
                    _centerPoint = RelativeTo.TranslatePoint(
                        new Point(RelativeTo.ActualWidth / 2, RelativeTo.ActualHeight / 2),
                        _canvas);

                   var startPoint = Mouse.GetPosition(_canvas);
                    _startVector = Point.Subtract(startPoint, _centerPoint);

                    _initialAngle = this.Angle;
                }
            }
        }

        private void RotateThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (_canvas != null)
            {
                Point currentPoint = Mouse.GetPosition(_canvas);
                Vector deltaVector = Point.Subtract(currentPoint, _centerPoint);

                double angle = Vector.AngleBetween(_startVector, deltaVector);

                // The signed angle is rounded and subtracted, then wrapped once into 0 to 360: a
                // start of 350 with -20 gives 370 and becomes 10, and a start of 10 with 30 gives
                // -20 and becomes 340.
                double newAngle = _initialAngle - Math.Round(angle,0);

                if (newAngle < 0)
                {
                    newAngle = newAngle + 360;
                }
                else
                {
                    newAngle = newAngle >= 360 ? newAngle - 360 : newAngle;
                }

                this.Angle = newAngle;
            }
        }
        #region Angle
        /// <summary>
        /// AngleProperty Dependency Property
        /// </summary>
        public static readonly DependencyProperty AngleProperty =
            DependencyProperty.Register("Angle", typeof(double), typeof(RotateThumb),
                new FrameworkPropertyMetadata((double)0));

        /// <summary>
        /// Gets or sets the Angle property.
        /// </summary>
        public double Angle
        {
            get { return (double)GetValue(AngleProperty); }
            set { SetValue(AngleProperty, value); }
        }
        #endregion

        #region Relative To
        /// <summary>
        /// RelativeToProperty Dependency Property
        /// </summary>
        public static readonly DependencyProperty RelativeToProperty =
            DependencyProperty.Register("RelativeTo", typeof(FrameworkElement), typeof(RotateThumb),
                new FrameworkPropertyMetadata((FrameworkElement)null));

        /// <summary>
        /// Gets or sets the RelativeTo property.
        /// </summary>
        public FrameworkElement RelativeTo
        {
            get { return (FrameworkElement)GetValue(RelativeToProperty); }
            set { SetValue(RelativeToProperty, value); }
        }
        #endregion
	}
}
