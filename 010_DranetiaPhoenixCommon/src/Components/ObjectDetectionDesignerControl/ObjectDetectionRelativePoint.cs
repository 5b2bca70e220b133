/*
 * Vertex of an object detection shape, stored as an offset from its owner item's top-left corner
 * along with the scale factor it was captured at. Absolute conversions add the owner's Left and
 * Top and then divide by a scale.
 */
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;
using Dranetia.Phoenix.Common.ViewModel;
using System.Windows;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    public class ObjectDetectionRelativePoint : SeObservableObject
    {
        public ObjectDetectionRelativePoint(ObjectDetectionItemModel owner, double x, double y, double scaleFactor)
        {
            Owner = owner;
            X = x;
            Y = y;
            ScaleFactor = scaleFactor;
        }

        public ObjectDetectionItemModel Owner { get; }

        public double X { get; }

        public double Y { get; }

        public double ScaleFactor { get; } = 1;

        public Point ToPoint() => new Point(X, Y);

        /// <summary>
        /// Divides both the owner position and the offset by scaleFactor. For example, with
        /// Owner.Left 100, X 20 and scaleFactor 2, the x coordinate is 50 + 10 = 60. A scaleFactor
        /// of 0 gives infinite or NaN coordinates.
        /// </summary>
        public Point ToAbsolutePoint(double scaleFactor = 1)
        {
            return new Point((Owner.Left / scaleFactor) + (X / scaleFactor), (Owner.Top / scaleFactor) + (Y / scaleFactor));
        }

        /// <summary>
        /// Uses the point's own stored ScaleFactor, undoing the scale it was recorded with.
        /// </summary>
        internal Point ToUnscaledAbsolutePoint() => ToAbsolutePoint(ScaleFactor);

        public override string ToString()
        {
            // Prints the scale factor with a percent sign after it.
            return $"({X}, {Y}, {ScaleFactor}%)";
        }
    }
}
