/*
 * One corner of a region, written as a vertex element with x and y attributes.
 */
using System.Xml.Serialization;

namespace Dranetia.Phoenix.Shared.Analytics.Serialization.Resources
{
    [XmlRoot]
    public class Vertex
    {
        [XmlAttribute("x")]
        public double X { get; set; }

        [XmlAttribute("y")]
        public double Y { get; set; }
    }
}
