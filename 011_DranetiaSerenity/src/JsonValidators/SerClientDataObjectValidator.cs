/*
 * Picks and loads the JSON schema that a client data object is checked against, when the
 * JsonValidator base asks for it through GetJsonSchema. The data's own Version property picks the
 * embedded schema. GetVersion reads it, GetSchemaFileName turns it into a file name, and
 * GetJsonSchema finds the matching manifest resource, reads it and parses it synchronously.
 */
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NJsonSchema;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.JsonValidators
{
    /// <summary>
    /// This is the vaidator for only SerClientDataObject (through the JsonValidator base)
    /// </summary>
    public class SerClientDataObjectValidator : JsonValidator
    {
        private const string SchemaName = "SerClientDataObject";
        private const string SchemaFileExtension = "schema.json";

        /// <summary>
        /// Standard C-tor
        /// </summary>
        /// <param name="data"></param>
        public SerClientDataObjectValidator(object data) : base(data)
        {

        }

        /// <summary>
        /// This just goes to the schema file to validate the data object
        /// against the schema defined in SerClientDataObject.v3.0.0
        /// </summary>
        /// <returns></returns>
        protected override JsonSchema GetJsonSchema()
        {
            string schema = string.Empty;
            Assembly assembly = Assembly.GetExecutingAssembly();
            // get Json schema resource name
            var resourceNames = assembly.GetManifestResourceNames().Where(t => t.EndsWith(SchemaFileExtension)).ToList();

            // With Version "3.0.0" the name is "SerClientDataObject.v3.0.0.schema.json". Contains
            // lets the match ignore any namespace prefix on the manifest resource name.
            string schemaFileName = GetSchemaFileName();
            string resourceName = resourceNames.FirstOrDefault(t => t.Contains(schemaFileName));
            if (string.IsNullOrEmpty(resourceName))
            {
                // If no embedded schema exists for that version, validation stops with an
                // exception.
                throw new Exception("There is no schema definition!");
            }
            using (System.IO.StreamReader resourceStream = new System.IO.StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                schema = resourceStream.ReadToEnd();
            }
            // Blocks on the async parse, so the schema is ready when GetJsonSchema returns.
            return JsonSchema.FromJsonAsync(schema).GetAwaiter().GetResult();
        }

        private string GetSchemaFileName()
        {
            string versionSTr = GetVersion();
            return string.Format("{0}.v{1}.{2}", SchemaName, versionSTr, SchemaFileExtension);
        }

        private string GetVersion()
        {
            // Data without a Version property, or no data at all, falls back to the 1.0.0 schema.
            string versionSTr = "1.0.0";
            if (JData != null)
            {
                JToken jToken = JData.GetValue("Version");
                if (jToken != null)
                {
                    versionSTr = jToken.ToString();
                }
                else
                {
                    // Backwards compatibility
                    versionSTr = "1.0.0";
                }
            }
            return versionSTr;
        }
    }
}
