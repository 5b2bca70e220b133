// Stand-in for the client host program's plug-in API: a rectangle that the host draws over the
// on-screen video, kept until it is removed by its ID.
using System;
using System.Windows.Media;

namespace Dranetia.Phoenix.PluginHostInterfaces.Drawing
{
    public class Rectangle
    {
        public Guid ID { get; } = Guid.NewGuid();

        public double Left { get; }

        public double Top { get; }

        public double Bottom { get; }

        public double Right { get; }

        public Color LineColor { get; private set; }

        public Rectangle(double left, double top, double bottom, double right)
        {
            Left = left;
            Top = top;
            Bottom = bottom;
            Right = right;
        }

        public void SetLineColor(Color color)
        {
            LineColor = color;
        }
    }
}
