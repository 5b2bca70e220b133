using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Dranetia.Phoenix.Common
{
    /// <summary>
    /// Reads and writes objects as XML files (through <see cref="XmlSerializer"/>).
    /// </summary>
    public static class SerializationUtils
    {
        public static T DeserializeFromFile<T>(string path)
        {
            using (var stream = File.OpenRead(path))
            using (var reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>Writes the object to the file, replacing it; creates the file's folder first when asked.</summary>
        public static void SerializeToFile<T>(string path, T value, bool createDirectory)
        {
            var directory = Path.GetDirectoryName(path);
            if (createDirectory && !string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);

            using (var stream = File.Create(path))
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true }))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            }
        }
    }
}
