using System.Windows;

namespace Dranetia.Phoenix.Interfaces.Ptz
{
    /// <summary>
    /// A box drawn over a video view to zoom into, with the size of the view it was drawn on.
    /// </summary>
    public class ZoomToBoxData
    {
        public ZoomToBoxData(Size viewSize, Rect box)
        {
            ViewSize = viewSize;
            Box = box;
        }

        public Size ViewSize { get; }

        public Rect Box { get; }
    }
}
