/*
 * One region rule in the XML, with object type, name, severity and sensitivity as attributes and
 * the region's corners as repeated vertex child elements in list order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dranetia.Phoenix.Shared.Analytics.Serialization.Resources
{
    [XmlRoot]
    public class ObjectInRegion
    {
        [XmlAttribute("objType")]
        public string ObjType { get; set; }

        [XmlAttribute("friendlyName")]
        public string FriendlyName { get; set; }

        [XmlAttribute("severity")]
        public int Severity { get; set; }

        [XmlAttribute("sensitivity")]
        public int Sensitivity { get; set; }

        [XmlElement("vertex")]
        public List<Vertex> Vertices { get; set; }
    }
}
