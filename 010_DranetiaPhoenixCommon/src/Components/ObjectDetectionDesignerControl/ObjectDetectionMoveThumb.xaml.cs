/*
 * Move thumb that exposes the outline points and stroke thickness it should draw as dependency
 * properties. Because they are dependency properties, a template or binding can supply them.
 */
using Dranetia.Phoenix.Common.Components.DesignerControl;
using System.Collections.Generic;
using System.Windows;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    public class ObjectDetectionMoveThumb : MoveThumb
    {
        /// <summary>
        /// Read through a cast from the dependency property, and null until a value is set, because
        /// the property is registered with a null default.
        /// </summary>
        public IList<ObjectDetectionRelativePoint> DrawPoints
        {
            get { return (IList<ObjectDetectionRelativePoint>)GetValue(DrawPointsProperty); }
            set { SetValue(DrawPointsProperty, value); }
        }

        /// <summary>
        /// Defaults to 0.0, so nothing visible is stroked until a thickness is set.
        /// </summary>
        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        public static readonly DependencyProperty DrawPointsProperty = DependencyProperty.Register(
            nameof(DrawPoints),
            typeof(IList<ObjectDetectionRelativePoint>),
            typeof(ObjectDetectionMoveThumb),
            new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty StrokeThicknessProperty =
              DependencyProperty.Register(nameof(StrokeThickness),
                  typeof(double), typeof(ObjectDetectionMoveThumb),
                  new FrameworkPropertyMetadata(0.0));
    }
}
