using System.Windows;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Helpers on rectangles.
    /// </summary>
    public static class RectExtensions
    {
        public static Point GetCenter(this Rect rect) => new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
    }
}
