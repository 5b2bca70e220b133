/*
 * Plain mutable rectangle stored as four independent double edge coordinates.
 */
namespace IxdeNor.Types
{
    public class BoundingBox
    {
        public double Left { get; set; }

        public double Top { get; set; }

        public double Right { get; set; }

        public double Bottom { get; set; }
    }
}
