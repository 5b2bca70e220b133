/*
 * A counter in the XML, defined by its object type, display name, start and end coordinates and
 * sensitivity, each written as an attribute of a DirectionalCounter element.
 */
using System.Xml.Serialization;

namespace Dranetia.Phoenix.Shared.Analytics.Serialization.Resources
{
    [XmlRoot]
    public class DirectionalCounter
    {
        [XmlAttribute("objType")]
        public string ObjType { get; set; }

        [XmlAttribute("friendlyName")]
        public string FriendlyName { get; set; }

        [XmlAttribute("startX")]
        public double StartX { get; set; }

        [XmlAttribute("startY")]
        public double StartY { get; set; }

        [XmlAttribute("endX")]
        public double EndX { get; set; }

        [XmlAttribute("endY")]
        public double EndY { get; set; }

        [XmlAttribute("sensitivity")]
        public int Sensitivity { get; set; }
    }
}
