using Dranetia.Phoenix.Common.Logging;
using System;
using System.Windows;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class TrigonometryExtensions
    {
        /// <summary>
        /// Convert a radian value to its quadrant
        /// </summary>
        /// <param name="radians">The radian value.</param>
        /// <returns>The quadrant.</returns>
        public static int RadiansToQuadrant(this double radians)
        {
            // Boundary angles fall through to 4: 0, pi/2 and -pi/2 give 4, pi gives 2 and -pi
            // gives 4.
            return radians > 0 && radians < Math.PI / 2 ? 1 : radians > Math.PI / 2 && radians <= Math.PI ? 2 : radians > -Math.PI && radians < -Math.PI / 2 ? 3 : 4;
        }

        /// <summary>
        /// Convert a radian value to corresponding degrees value
        /// </summary>
        /// <param name="radians">The radian value.</param>
        /// <returns>The degree value.</returns>
        public static double RadiansToDegrees(this double radians)
        {
            // The result is rounded to 6 places, so converting back may not return the exact
            // radians.
            return Math.Round(radians * 180 / Math.PI, 6);
        }

        /// <summary>
        /// Convert a degrees value to corresponding radian value
        /// </summary>
        /// <param name="degrees">The degree value.</param>
        /// <returns>The equivalent radians.</returns>
        public static double DegreesToRadians(this double degrees)
        {
            double radianValue = degrees * Math.PI / 180; //Conver the value of the angle into radian
            return radianValue;
        }

        /// <summary>
        /// Get the angle information on one point from the other
        /// </summary>
        /// <param name="point1">The first point.</param>
        /// <param name="point2">The second point.</param>
        /// <returns>The angle information.</returns>
        public static AngleInfo GetAngleInfo(this Point point1, Point point2)
        {
            // The angle runs from +X toward +Y. WPF Y grows downward, so positive angles turn
            // clockwise on screen.
            double width = point2.X - point1.X;

            double height = point2.Y - point1.Y;

            // Atan2 returns (-pi, pi], so Degrees lies in (-180, 180]. Equal points give 0 and
            // quadrant 4.
            double radianValue = Math.Atan2(height, width);

            double degreeValue = RadiansToDegrees(radianValue);

            int quadrant = radianValue.RadiansToQuadrant();

            return new AngleInfo { Radians = radianValue, Degrees = degreeValue, Quadrant = quadrant };
        }

        /// <summary>
        /// Find the X and Y values of a point that is at an angle and distance from a source point
        /// </summary>
        /// <param name="sourcePoint">The source point.</param>
        /// <param name="degrees">The degrees for the direction of the return point.</param>
        /// <param name="distance">The distance from the source point.</param>
        /// <returns>The coordinates of the requested point.</returns>
        public static Point GetPointAtAngleAndDistance(this Point sourcePoint, double degrees, double distance)
        {
            // This uses the same convention as GetAngleInfo. 90 degrees at distance 10 from (0,0)
            // gives about (0, 10), with a tiny non-zero X from Cos.
            double radians = degrees.DegreesToRadians();

            // Calculate X and Y values
            double x = sourcePoint.X + (distance * Math.Cos(radians));
            double y = sourcePoint.Y + (distance * Math.Sin(radians));

            return new Point(x, y);
        }
    }
    /// <summary>
    /// Radians is unrounded, while Degrees is its value rounded to 6 places.
    /// </summary>
    public struct AngleInfo
    {
        public double Radians { get; set; }

        public double Degrees { get; set; }

        public int Quadrant { get; set; }
    }
}
