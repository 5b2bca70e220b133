/*
 * Renders a straight segment between two points, either as a WPF Line or drawn directly into a
 * DrawingContext, after mapping both ends through the inherited Translate with the view size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Dranetia.Phoenix.DataTypes.Overlays
{
    public class LineOverlay : OverlayDrawing
    {
        public LineOverlay(string id) : base(id)
        {
        }

        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }

        /// <summary>
        /// Defaults to blue, so a line still shows when no color is set.
        /// </summary>
        public Color LineColor { get; set; } = Colors.Blue;

        public override Shape ToShape(Size viewSize)
        {
            var startPoint = Translate(viewSize, StartPoint);
            var endPoint = Translate(viewSize, EndPoint);

            // No Canvas offset is set here, because the translated endpoints alone place the line.
            var line = new Line
            {
                X1 = startPoint.X,
                Y1 = startPoint.Y,
                X2 = endPoint.X,
                Y2 = endPoint.Y,
                Stroke = new SolidColorBrush(LineColor),
                StrokeThickness = 2
            };

            return line;
        }

        public override void Draw(DrawingContext context, Size viewSize)
        {
            var startPoint = Translate(viewSize, StartPoint);
            var endPoint = Translate(viewSize, EndPoint);

            context.DrawLine(new Pen(new SolidColorBrush(LineColor), 2), startPoint, endPoint);
        }
    }
}
