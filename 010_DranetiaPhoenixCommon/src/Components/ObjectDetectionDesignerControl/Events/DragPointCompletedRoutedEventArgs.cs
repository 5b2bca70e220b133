using System.Windows;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.Events
{
    /// <summary>
    /// The end of a drag of a shape's point: the point moved (or, for an insert, the edge that
    /// gets a new point) and where it was dropped, on the canvas and relative to the shape.
    /// </summary>
    public class DragPointCompletedRoutedEventArgs : RoutedEventArgs
    {
        public DragPointCompletedRoutedEventArgs(RoutedEvent routedEvent, object source, ObjectDetectionRelativePoint relativePoint,
            InsertPointLineModel insertPoint, Point absolutePosition, Point relativePosition) : base(routedEvent, source)
        {
            RelativePoint = relativePoint;
            InsertPoint = insertPoint;
            AbsolutePosition = absolutePosition;
            RelativePosition = relativePosition;
        }

        public ObjectDetectionRelativePoint RelativePoint { get; }

        public InsertPointLineModel InsertPoint { get; }

        public Point AbsolutePosition { get; }

        public Point RelativePosition { get; }
    }
}
