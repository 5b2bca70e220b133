using System.Windows;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Helpers on rectangles.
    /// </summary>
    public static class RectExtensions
    {
        public static Point GetCenter(this Rect rect) => new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

        public static double GetArea(this Rect rect) => rect.IsEmpty ? 0 : rect.Width * rect.Height;

        /// <summary>
        /// How much of the rectangle lies inside the other one, in percent of its own area: 0 when
        /// they do not overlap or the rectangle has no area.
        /// </summary>
        public static double GetOverlapAreaAsPercentage(this Rect rect, Rect other)
        {
            var area = rect.GetArea();
            return area <= 0 ? 0 : Rect.Intersect(rect, other).GetArea() / area * 100.0;
        }
    }
}
