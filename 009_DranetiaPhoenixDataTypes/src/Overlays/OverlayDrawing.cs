using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Dranetia.Phoenix.DataTypes.Overlays
{
    /// <summary>
    /// Base of the overlay shapes drawn over a video view. Points are normalised to the view
    /// (0..1 on each axis) and are scaled to view pixels when the shape is made or drawn.
    /// </summary>
    public abstract class OverlayDrawing
    {
        protected OverlayDrawing(string id)
        {
            ID = id;
        }

        public string ID { get; }

        /// <summary>
        /// Makes a shape for a Canvas of the given view size.
        /// </summary>
        public abstract Shape ToShape(Size viewSize);

        /// <summary>
        /// Draws the overlay into a drawing context of the given view size.
        /// </summary>
        public abstract void Draw(DrawingContext context, Size viewSize);

        /// <summary>
        /// Scales a normalised point to the pixels of the view.
        /// </summary>
        protected Point Translate(Size viewSize, Point point)
        {
            return new Point(point.X * viewSize.Width, point.Y * viewSize.Height);
        }
    }
}
