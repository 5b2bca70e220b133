/*
 * Helper singleton reached through I. It supplies JSON serializer settings, the executing
 * assembly's folder, and whether the NLog rule writing to "logfile" logs Debug. It also offers
 * UTF-8 Base64 conversions and XML deserialization. The conversion methods catch and log
 * exceptions, returning an empty string or null instead of throwing.
 */
using IxdeNor.Extensions;
using Newtonsoft.Json;
using NLog;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace IxdeNor.Types
{
    public class Utils
    {
        #region Fields
        private static readonly Logger Log;
        #endregion

        #region Properties
        /// <summary>
        /// Created once in the static constructor; the private constructor keeps other code from
        /// making more instances.
        /// </summary>
        public static Utils I { get; private set; }
        #endregion

        #region Constructors
        static Utils()
        {
            Log = LogManager.GetCurrentClassLogger();
            I = new Utils();
        }

        private Utils()
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a new settings object on every access, so a caller changing it affects no one
        /// else. Members whose value is null are left out of the JSON.
        /// </summary>
        public JsonSerializerSettings JsonSerializerSettings => new JsonSerializerSettings {
            NullValueHandling = NullValueHandling.Ignore
        };

        public string RootDir()
        {
            // Directory of the executing assembly's file, not the process's current working
            // directory.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        public bool DebugLogging()
        {
            var isDebug = false;

            // Takes the first logging rule that writes to a target named "logfile"; with no such
            // rule the result stays false.
            var fRule = LogManager.Configuration.LoggingRules.FirstOrDefault(r => r.Targets.Any(t => "logfile" == t.Name));
            if (null != fRule)
            {
                isDebug = fRule.IsLoggingEnabledForLevel(LogLevel.Debug);
            }

            return isDebug;
        }

        public string ToBase64(string value)
        {
            var base64 = string.Empty;
            try
            {
                // Example: "hi" gives bytes 0x68 0x69, encoded as "aGk=". A null input throws
                // here, is logged, and yields an empty string.
                var bytes = System.Text.Encoding.UTF8.GetBytes(value);
                base64 = Convert.ToBase64String(bytes);
            }
            catch(Exception ex)
            {
                Log.Error(ex, "Threw while converting string to base64");
            }
            return base64;
        }

        public string FromBase64(string value64)
        {
            var result = string.Empty;
            try
            {
                // Malformed input, such as "abc" whose length is not a multiple of four, throws
                // FormatException and yields an empty string. That result cannot be told apart
                // from decoding an encoded empty string.
                var bytes = Convert.FromBase64String(value64);
                result = System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch(Exception ex)
            {
                Log.Error(ex, "Threw while converting a string from base 64");
            }
            return result;
        }

        public T FromXml<T>(string xml) where T: class
        {
            T obj = default;
            // Input rejected by IsValid returns null without any parsing.
            if (!xml.IsValid())
            {
                return obj;
            }

            try
            {
                var sr = new StringReader(xml.Trim());
                var settings = new XmlReaderSettings();
                // Document conformance requires exactly one root element, so a bare fragment or
                // several top-level elements fail, are logged, and return null.
                settings.ConformanceLevel = ConformanceLevel.Document;
                using (var reader = XmlReader.Create(sr, settings))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    obj = serializer.Deserialize(reader) as T;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, $"Threw while attempting to deserialize to {typeof(T)} from {xml}");
            }
            return obj;
        }
        #endregion
    }
}
