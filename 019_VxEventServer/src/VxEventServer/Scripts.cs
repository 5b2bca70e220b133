/*
 * XML root whose repeated Script elements deserialize into the scripts array.
 */
using System.Xml.Serialization;

namespace VxEventServer
{
	[XmlRoot]
	public class Scripts
	{
		[XmlElement("Script")]
		public Script[] scripts;
	}
}
