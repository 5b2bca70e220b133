/*
 * Root of the analytics XML, holding the version, canvas size and optional detection hint as
 * attributes. ObjectInRegion and DirectionalCounter children repeat directly under the root,
 * because XmlElement on a list writes its items without a wrapping element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dranetia.Phoenix.Shared.Analytics.Serialization.Resources
{
    [XmlRoot]
    public class DLAnalyticConfig
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("xSize")]
        public int XSize { get; set; }

        [XmlAttribute("ySize")]
        public int YSize { get; set; }

        [XmlAttribute("detectionSizeHint")]
        public string DetectionSizeHint { get; set; }

        [XmlElement("ObjectInRegion")]
        public List<ObjectInRegion> ObjectInRegionItems { get; set; }

        [XmlElement("DirectionalCounter")]
        public List<DirectionalCounter> DirectionalCounterItems { get; set; }
    }
}
