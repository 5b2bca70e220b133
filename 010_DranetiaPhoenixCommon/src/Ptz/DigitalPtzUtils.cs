/*
 * Turns a normalized center point and zoom level into a square crop in 0..1 frame coordinates,
 * with side length 1/zoom, sliding it inward wherever it would cross an edge.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Ptz
{
    /// <summary>
    /// Computes the normalized crop bounds used for digital zoom.
    /// </summary>
    public static class DigitalPtzUtils
    {
        public const double ZOOM_MINIMUM = 1.0;

        public static void ComputeCropBoundPoints(Point center, double zoomLevel, out double height, out double width, out double x, out double y)
        {
            // For example, zoom 2 gives side 0.5, and center (0.9, 0.5) gives x 0.65, which the
            // right-edge check below moves to 0.5.
            height = 1 / zoomLevel;
            width = height;

            x = center.X - width / 2;
            y = center.Y - height / 2;

            if (x < 0)
            {
                x = 0;
            }

            if (x + width > 1)
            {
                // A zoom below 1 makes the side exceed 1, so it is capped to the full frame and
                // the offset becomes 0.
                if (width > 1)
                {
                    width = 1;
                }
                x = 1 - width;
            }

            if (y < 0)
            {
                y = 0;
            }

            if (y + height > 1)
            {
                if (height > 1)
                {
                    height = 1;
                }
                y = 1 - height;
            }
        }

        // Used to signal that a Rect is not a valid object.
        public static readonly Rect EmptyRect = new Rect(0, 0, 0, 0);
    }
}
