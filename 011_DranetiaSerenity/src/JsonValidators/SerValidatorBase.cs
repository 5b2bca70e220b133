using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NJsonSchema;
using System.Linq;
using System.IO;
using System.Reflection;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.JsonValidators
{
    /// <summary>
    /// This is the base class for validators.  This will enumerate the embedded schema files
    /// and add the appropriate ones (based on a derived class) to the schema to be
    /// validated against.
    /// </summary>
    public abstract class SerValidatorBase : JsonValidator
    {
        /// <summary>
        /// This is a suffix that is appended to the schema name. 
        /// </summary>
        protected const string SchemaFileExtension = "schema.json";

        /// <summary>
        /// Used when the data has no "Version" value or it is blank, so older data without a
        /// version still resolves to a schema file.
        /// </summary>
        private const string DEFAULT_SCHEMA_VERSION = "1.0.0";

        /// <summary>
        /// The derived class must implement this and return the names of the schemas
        /// needed to this validator.
        /// (excluding the version and filename suffix of the schemas - * *)
        /// i.e. Schema files: Tab.v3.0.0, Window.v3.0.0, Cell.v3.0.0.
        /// For the schema validator to work, the string should be the same as the
        /// Schema file (except version, of course. v3.0.0) - i.e. Tab, Window, Cell.
        /// </summary>
        /// <returns></returns>
        protected abstract string[] GetSchemasNeeded();

        /// <summary>
        /// Standard C-tor
        /// </summary>
        /// <param name="data"></param>
        public SerValidatorBase(object data) : base(data)
        {

        }

        /// <summary>
        /// Reads all embedded schema files and adds the ones needed to the schema.
        /// </summary>
        /// <returns>The root schema if loading was successful</returns>
        protected override JsonSchema GetJsonSchema()
        {
            // Only the schema loaded last is returned, so the root schema has to be listed last.
            // Each schema file stands alone: none refers to another by $ref.
            JsonSchema result = null;
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Get the json schema resource name(s)
            var resourceNames = assembly.GetManifestResourceNames().Where(t => t.EndsWith(SchemaFileExtension)).ToList();
            //retrieve json from embedded resource
            foreach (string schemaName in GetSchemasNeeded())
            {
                string schemaFileName = BuildSchemaFileName(schemaName);
                // The match is by substring, so a name that is contained in another file name,
                // such as "Tab" inside "TabTest", can pick the wrong resource if that file comes
                // first.
                string resourceName = resourceNames.FirstOrDefault(t => t.Contains(schemaFileName));
                if (string.IsNullOrEmpty(resourceName))
                {
                    // A missing schema is only logged here; the resource lookup below then runs
                    // with a null or empty name.
                    Log.DebugFormat1("There is no schema definition file name {0}", schemaFileName);
                }
                using (StreamReader resourceStream = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
                {
                    result = JsonSchema.FromJsonAsync(resourceStream.ReadToEnd()).GetAwaiter().GetResult();
                }
            }
            return result;
        }

        /// <summary>
        /// Example: "Cell" with version 3.0.0 becomes "Cell.v3.0.0.schema.json".
        /// </summary>
        private string BuildSchemaFileName(string schemaName)
        {
            string versionSTr = GetVersion();
            // We add a defined extension to our class names so the overall schema is a combination of all the classes
            // defined in the embedded json schema file names (not the validator base class but the derived class in Serenity.dll).
            // For example, the validator might define Schemas needed as Tab Window and Cell.  (the validators are in libraries and Tab/Window/Cell schemas are in Serenity.dll).
            // The schema base class will go through all the embedded resource files and find the subset of 
            // Names of json schema files are: Tab, Window, Cell - the group of files will be read into one complete
            // json schema with multiple $id entries.
            return string.Format("{0}.v{1}.{2}", schemaName, versionSTr, SchemaFileExtension);
        }

        private string GetVersion()
        {
            string result = DEFAULT_SCHEMA_VERSION;
            if (JData != null)
            {
                JToken jToken = JData.GetValue("Version");
                // Both a missing and a whitespace-only "Version" fall back to the default, and the
                // value is used exactly as written in the data.
                result = string.IsNullOrWhiteSpace(jToken?.ToString()) ? DEFAULT_SCHEMA_VERSION : jToken.ToString();
            }
            return result;
        }
    }
}
