/*
 * Renders an ellipse that fills the rectangle bounds inherited from RectangleOverlay, either as a
 * WPF Shape placed on a Canvas or drawn straight into a DrawingContext. Both paths map the two
 * corners through the inherited Translate with the view size and use a stroke width of 2.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Dranetia.Phoenix.DataTypes.Overlays
{
    public class EllipseOverlay : RectangleOverlay
    {
        public EllipseOverlay(string id)
            : base(id)
        {
        }

        public override Shape ToShape(Size viewSize)
        {
            var upperLeft = Translate(viewSize, UpperLeft);
            var bottomRight = Translate(viewSize, BottomRight);

            var ellipse = new Ellipse
            {
                Width = bottomRight.X - upperLeft.X,
                Height = bottomRight.Y - upperLeft.Y,
                Stroke = new SolidColorBrush(BorderColor),
                StrokeThickness = 2,
                Fill = new SolidColorBrush(FillColor)
            };

            // The Ellipse element carries only a size, so its position comes from the Canvas
            // attached properties and applies only under a Canvas parent.
            Canvas.SetLeft(ellipse, upperLeft.X);
            Canvas.SetTop(ellipse, upperLeft.Y);

            return ellipse;
        }

        public override void Draw(DrawingContext context, Size viewSize)
        {
            var upperLeft = Translate(viewSize, UpperLeft);
            var bottomRight = Translate(viewSize, BottomRight);

            // DrawEllipse takes a center and radii, so half of each extent is used: corners
            // (10,20) and (110,80) give center (60,50) with radii 50 and 30.
            var center = new Point((bottomRight.X + upperLeft.X) / 2, (bottomRight.Y + upperLeft.Y) / 2);
            var width = (bottomRight.X - upperLeft.X) / 2;
            var height = (bottomRight.Y - upperLeft.Y) / 2;

            context.DrawEllipse(new SolidColorBrush(FillColor), new Pen(new SolidColorBrush(BorderColor), 2), center, width, height);
        }
    }
}
