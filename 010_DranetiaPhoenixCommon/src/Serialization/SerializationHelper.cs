/*
 * Turns objects into XML or JSON text and back, and reads an XML file into an object. The XML
 * methods use DataContractSerializer over text readers and writers, with external resolving
 * switched off when reading; file reading gets its stream from a private helper. The JSON methods
 * use Newtonsoft's JsonConvert with settings built fresh for each call, null values ignored, and
 * type-name handling, converters or a binder applied only when given. The async form runs the
 * string overload on a worker thread.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;

namespace Dranetia.Phoenix.Common.Serialization
{
    public static class SerializationHelper
    {
        public static string SerializeObjectUsingDataContractSerializer<T>(T objectToSerialize)
        {
            using (StringWriter stringWriter = new StringWriter())
            using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                // The serializer is built from the runtime type rather than T, so a derived object
                // is written under its own data contract; a null argument throws here.
                DataContractSerializer serializer = new DataContractSerializer(objectToSerialize.GetType());

                serializer.WriteObject(xmlTextWriter, objectToSerialize);

                return stringWriter.ToString();
            }
        }

        public static T DeserializeObjectUsingDataContractSerializer<T>(string xml)
        {
            using (StringReader stringReader = new StringReader(xml))
            using (XmlTextReader xmlTextReader = new XmlTextReader(stringReader))
            {
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // the XML refers to. Passing true to ReadObject makes it check that the root
                // element name matches the contract of T.
                xmlTextReader.XmlResolver = null;
                return (T)new DataContractSerializer(typeof(T)).ReadObject(xmlTextReader, true);
            }
        }

        public static T DeserializeFileUsingDataContractSerializer<T>(string pathToXmlFile)
        {
            using (var xmlFileStream = GetConfigurationFileStream(pathToXmlFile, FileMode.Open, FileAccess.Read))
            using (var xmlBinaryReader = new XmlTextReader(xmlFileStream))
            {
                // Same reading setup as the string overload. The stream is opened for reading
                // only, so a missing file or folder makes the open fail rather than creating
                // anything.
                xmlBinaryReader.XmlResolver = null;
                return (T)new DataContractSerializer(typeof(T)).ReadObject(xmlBinaryReader, true);
            }
        }

        private static Stream GetConfigurationFileStream(string pathToXmlFile, FileMode mode, FileAccess access)
        {
            var fileInfo = new FileInfo(pathToXmlFile);
            // Only write access creates a missing folder; for read access the folder stays absent
            // and Open then throws.
            if (!fileInfo.Directory.Exists )
            {
                if (access == FileAccess.ReadWrite || access == FileAccess.Write)
                {
                    fileInfo.Directory.Create();
                }
            }
            return fileInfo.Open(mode, access);
        }

        /// <summary>
        /// This is an extension method on any value. Null members are left out of the output, and
        /// type names are added only when typeNameHandling is given; otherwise the library default
        /// applies.
        /// </summary>
        public static string SerializeObjectUsingJsonConvert<T>(this T objectToSerialize, TypeNameHandling? typeNameHandling = null)
        {
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
            };
            if (typeNameHandling != null)
            {
                jsonSerializerSettings.TypeNameHandling = typeNameHandling.Value;
            }

            return JsonConvert.SerializeObject(objectToSerialize, Newtonsoft.Json.Formatting.None, jsonSerializerSettings);
        }

        public static T DeserializeObjectUsingJsonConvert<T>(string json, params JsonConverter[] converters)
        {
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                Converters = converters != null ? converters.ToList() : null
            };

            return JsonConvert.DeserializeObject<T>(json, jsonSerializerSettings);
        }

        /// <exclude />
        public static T DeserializeObjectUsingJsonConvert<T>(this string json, TypeNameHandling? typeNameHandling = null, ISerializationBinder binder = null)
        {
            var jsonSerializerSettings = new JsonSerializerSettings();
            if (typeNameHandling != null)
            {
                jsonSerializerSettings.TypeNameHandling = typeNameHandling.Value;
            }

            jsonSerializerSettings.NullValueHandling = NullValueHandling.Ignore;

            if (binder != null)
            {
                jsonSerializerSettings.SerializationBinder = binder;
            }

            return JsonConvert.DeserializeObject<T>(json, jsonSerializerSettings);
        }

        /// <exclude />
        public static async Task<T> DeserializeObjectUsingJsonConvertAsync<T>(string json, TypeNameHandling? typeNameHandling = null, ISerializationBinder binder = null)
        {
            // Runs the synchronous string overload on the thread pool; any exception it throws
            // surfaces when the task is awaited.
            return await Task.Run(() => DeserializeObjectUsingJsonConvert<T>(json, typeNameHandling, binder));
        }
    }
}
