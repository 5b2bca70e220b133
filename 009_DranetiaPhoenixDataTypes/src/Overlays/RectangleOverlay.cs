/*
 * Holds a rectangle as two corner points plus border and fill colors. It renders either as a WPF
 * Rectangle positioned on a Canvas or directly into a DrawingContext, and both paths translate the
 * corners with the view size first. EllipseOverlay reuses these bounds and colors.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Dranetia.Phoenix.DataTypes.Overlays
{
    public class RectangleOverlay : OverlayDrawing
    {
        public RectangleOverlay(string id) : base(id)
        {
        }

        public Point UpperLeft { get; set; }

        public Point BottomRight { get; set; }

        /// <summary>
        /// Both colors default to Transparent, so a rectangle with neither color set draws nothing
        /// visible.
        /// </summary>
        public Color BorderColor { get; set; } = Colors.Transparent;

        public Color FillColor { get; set; } = Colors.Transparent;

        public override Shape ToShape(Size viewSize)
        {
            var upperLeft = Translate(viewSize, UpperLeft);
            var bottomRight = Translate(viewSize, BottomRight);

            // Width and Height are plain corner differences, so BottomRight must translate to the
            // right of and below UpperLeft on this path.
            var rect = new Rectangle
            {
                Width = bottomRight.X - upperLeft.X,
                Height = bottomRight.Y - upperLeft.Y,
                Stroke = new SolidColorBrush(BorderColor),
                StrokeThickness = 2,
                Fill = new SolidColorBrush(FillColor)
            };

            Canvas.SetLeft(rect, upperLeft.X);
            Canvas.SetTop(rect, upperLeft.Y);

            return rect;
        }

        public override void Draw(DrawingContext context, Size viewSize)
        {
            var upperLeft = Translate(viewSize, UpperLeft);
            var bottomRight = Translate(viewSize, BottomRight);

            // Rect(Point, Point) normalizes its corners, so this path accepts them in either
            // order.
            var rect = new Rect(upperLeft, bottomRight);

            context.DrawRectangle(new SolidColorBrush(FillColor), new Pen(new SolidColorBrush(BorderColor), 2), rect);
        }
    }
}
