using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    /// <summary>
    /// Turns a shape's relative points (ObjectDetectionMoveThumb.DrawPoints) into the points of
    /// the polygon that the move thumb draws.
    /// </summary>
    public class DrawPointsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IEnumerable<ObjectDetectionRelativePoint> points
                ? new PointCollection(points.Select(p => p.ToPoint()))
                : new PointCollection();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
