/*
 * Converts between a WPF Point and a JSON object with "x" and "y" double coordinates, copying both
 * values in each direction.
 */
using Newtonsoft.Json;
using System.Windows;

namespace Dranetia.Serenity.Resources
{
    public class SerPoint
    {
        [JsonProperty("x")]
        public double X { get; set; }
        [JsonProperty("y")]
        public double Y { get; set; }

        public SerPoint(Point point)
        {
            X = point.X;
            Y = point.Y;
        }

        public Point ToPoint()
        {
            return new Point { X = X, Y = Y };
        }
    }
}
