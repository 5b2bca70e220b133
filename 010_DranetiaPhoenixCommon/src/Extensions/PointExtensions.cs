using System.Windows;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class PointExtensions
    {
        /// <summary>
        /// Returns the squared distance between two <see cref="Point"/>s.
        /// </summary>
        /// <param name="point1">The point to compare against <paramref name="point2"/>.</param>
        /// <param name="point2">The point to compare against <paramref name="point1"/>.</param>
        /// <returns>The distance squared between <paramref name="point1"/> and <paramref name="point2"/>.</returns>
        public static double SquaredDistanceTo(this Point point1, Point point2)
        {
            // The square root is left out because callers only compare distances.
            var difference1 = point2.X - point1.X;
            var difference2 = point2.Y - point1.Y;

            return difference1 * difference1 + difference2 * difference2;
        }
    }
}
