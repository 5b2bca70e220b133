using System;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class MonitorWallExtensions
    {
        /// <summary>
        /// Rounds a value to the nearest pixel.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <param name="snapToNearestPixel">If greater than 0 will use this value as the pixel width used when snapping.
        /// <br/>
        /// Other values will result in this method returning <paramref name="value"/>.</param>
        /// <returns>A new double value that has been rounded to the nearest pixel.</returns>
        public static double RoundToNearestPixel(double value, int snapToNearestPixel)
        {
            // NaN, for example an unmeasured size, becomes 0 so layout never receives NaN.
            if (double.IsNaN(value))
            {
                return 0;
            }
            if (snapToNearestPixel > 0)
            {
                // Snaps to multiples of the step; a value of 7.5 with step 5 rounds 1.5 away from
                // zero to 2, giving 10.
                return Math.Round(value / snapToNearestPixel, MidpointRounding.AwayFromZero) * snapToNearestPixel;
            }
            return value;
        }
    }
}
