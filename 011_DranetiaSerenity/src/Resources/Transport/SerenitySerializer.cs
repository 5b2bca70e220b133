/*
 * Reads and writes the server's JSON with Json.NET, using two settings objects that differ only in
 * how nulls are written. Deserializing always uses the settings that include nulls. Both settings
 * register ResourceTypeConverter, which resolves any value declared exactly as SerResourceBase to
 * a concrete class named after its "_type" field. The converter looks that name up in a table
 * built lazily, once, from this assembly's types. DeserializeSerenityObject wraps Deserialize to
 * log failures before rethrowing them.
 */
namespace Dranetia.Serenity.Resources.Transport
{
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Serenity.Interfaces.Transport;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Json.NET settings of the server's resources. A value typed only as SerResourceBase (the
    /// "_embedded" entries) is built from its "_type": "Ser" + the type without dots, e.g.
    /// "Roles" gives SerRoles and "Resource.Boolean" SerResourceBoolean.
    /// </summary>
    public class SerenitySerializer : ISerenitySerializer
    {
        /// <summary>
        /// Both settings objects are built once in the constructor and reused for every call.
        /// </summary>
        private readonly JsonSerializerSettings _settings;
        private readonly JsonSerializerSettings _settingsIgnoreNulls;

        public SerenitySerializer()
        {
            _settings = CreateSettings(NullValueHandling.Include);
            _settingsIgnoreNulls = CreateSettings(NullValueHandling.Ignore);
        }

        private static JsonSerializerSettings CreateSettings(NullValueHandling nullValueHandling)
        {
            return new JsonSerializerSettings
            {
                // Times stay as the server wrote them, for the properties that keep them as text.
                DateParseHandling = DateParseHandling.None,
                NullValueHandling = nullValueHandling,
                Converters = { new ResourceTypeConverter() }
            };
        }

        public string Serialize(object value, bool ignoreNulls = false)
        {
            // With ignoreNulls set, properties whose value is null are left out of the output
            // instead of being written as null.
            return JsonConvert.SerializeObject(value, ignoreNulls ? _settingsIgnoreNulls : _settings);
        }

        public Task<string> SerializeAsync(object value, bool ignoreNulls = false)
        {
            // The same synchronous serialization runs on the thread pool, and any exception
            // surfaces when the task is awaited.
            return Task.Run(() => Serialize(value, ignoreNulls));
        }

        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, _settings);
        }

        /// <summary>
        /// Clearing logFailures only suppresses the log line; the exception is rethrown either way.
        /// </summary>
        public T DeserializeSerenityObject<T>(string json, bool logFailures = true)
        {
            try
            {
                return Deserialize<T>(json);
            }
            catch (Exception ex)
            {
                if (logFailures)
                {
                    Log.DebugException($"Could not read a {typeof(T).Name} from the server's reply.", ex);
                }

                // A bare rethrow keeps the original exception and its stack trace.
                throw;
            }
        }

        private class ResourceTypeConverter : JsonConverter
        {
            /// <summary>
            /// The table holds concrete, non-generic-definition subclasses of SerResourceBase that
            /// have a public parameterless constructor, keyed by simple name. If two namespaces
            /// share a name, the first type found wins. Lazy builds it on first use, guarded
            /// against concurrent first calls.
            /// </summary>
            private static readonly Lazy<Dictionary<string, Type>> ResourceTypes = new Lazy<Dictionary<string, Type>>(() =>
                LoadableTypes()
                    .Where(t => !t.IsAbstract && !t.IsGenericTypeDefinition && typeof(SerResourceBase).IsAssignableFrom(t)
                                && t.GetConstructor(Type.EmptyTypes) != null)
                    .GroupBy(t => t.Name)
                    .ToDictionary(g => g.Key, g => g.First()));

            /// <summary>
            /// With writing disabled, Json.NET serializes resources with its normal rules and never
            /// calls WriteJson.
            /// </summary>
            public override bool CanWrite => false;

            /// <summary>
            /// The types of this assembly that load where the host lacks an assembly they name
            /// (a WPF type where there is no WPF).
            /// </summary>
            private static IEnumerable<Type> LoadableTypes()
            {
                try
                {
                    // If some types cannot load, GetTypes throws. The exception's Types array then
                    // holds null for each failed type, and those nulls are filtered out.
                    return typeof(SerResourceBase).Assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException ex)
                {
                    return ex.Types.Where(t => t != null);
                }
            }

            public override bool CanConvert(Type objectType)
            {
                // Only the exact base type matches, so ToObject on the concrete type below does
                // not re-enter this converter.
                return objectType == typeof(SerResourceBase);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                // A JSON null stays null without reading an object.
                if (reader.TokenType == JsonToken.Null)
                {
                    return null;
                }

                var json = JObject.Load(reader);
                // A missing "_type" gives null, so the lookup key is just "Ser"; that key finds a
                // class only if one is named exactly Ser.
                var typeName = "Ser" + ((string)json["_type"])?.Replace(".", string.Empty);
                // An unknown type yields null for that value instead of failing the whole read.
                if (!ResourceTypes.Value.TryGetValue(typeName, out var type))
                {
                    Log.Debug($"No resource class for _type {json["_type"]}; the entry is skipped.");
                    return null;
                }

                // The same serializer is passed on, so nested values still get these settings and
                // this converter.
                return json.ToObject(type, serializer);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
