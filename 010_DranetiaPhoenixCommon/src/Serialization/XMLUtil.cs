using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Dranetia.Phoenix.Common
{
    /// <summary>
    /// Reads objects from XML text (through <see cref="XmlSerializer"/>).
    /// </summary>
    public static class XMLUtil
    {
        public static T DeserializeObjectUsingXmlSerializer<T>(string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
