/*
 * Turns an ordered list of polygon vertices into edge segments that a view can bind to, one
 * InsertPointLineModel per edge, each carrying its two endpoints and an owning item. Consecutive
 * vertices are joined in list order, and a closing edge back to the first vertex is added once
 * there are at least three.
 */
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;
using Dranetia.Phoenix.Common.ViewModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    public class InsertPointLineConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IList<ObjectDetectionRelativePoint> points)
            {
                var lines = new List<InsertPointLineModel>();
                // Starts at index 1 so each pass pairs a vertex with the one before it; for 4
                // points this yields the edges 0-1, 1-2 and 2-3.
                for (int i = 1; i <= points.Count - 1; i++)
                {
                    var start = points[i - 1];
                    var end = points[i];
                    lines.Add(new InsertPointLineModel(end.Owner, start, end));
                }

                // Two points make a single segment, so only three or more get the closing edge,
                // here 3-0, for 4 edges in all.
                if (points.Count >= 3)
                {
                    var end = points[points.Count - 1];
                    var start = points[0];
                    lines.Add(new InsertPointLineModel(start.Owner, end, start));
                }

                return lines;
            }

            // Anything other than a point list leaves the binding target's current value
            // untouched.
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class InsertPointLineModel : SeObservableObject
    {
        public ObjectDetectionRelativePoint RelativePoint1 { get; }

        public ObjectDetectionRelativePoint RelativePoint2 { get; }

        public ObjectDetectionItemModel Owner { get; }

        public InsertPointLineModel(ObjectDetectionItemModel owner, ObjectDetectionRelativePoint relativePoint1, ObjectDetectionRelativePoint relativePoint2)
        {
            Owner = owner;
            RelativePoint1 = relativePoint1;
            RelativePoint2 = relativePoint2;
        }
    }
}
