using System;

namespace Dranetia.Serenity.JsonValidators
{
    /// <summary>
    /// This class will cause the validator base to read in all embedded schema
    /// files with these names (excluding the version and filename suffix)
    /// (i.e. "Tab": *.v3.0.0.schema.json) and add them to a single 
    /// </summary>
    public class SerWorkspaceValidator : SerValidatorBase
    {
        /// <summary>
        /// Standard C-tor, calls the base c-tor
        /// </summary>
        /// <param name="data"></param>
        public SerWorkspaceValidator(object data) : base(data)
        {
        }

        /// <summary>
        /// This gets the schema names this validator uses and is called from the
        /// base class.
        /// </summary>
        /// <returns></returns>
        protected override string[] GetSchemasNeeded()
        {
            if (JsonSchemaHelper.IS_TEST_SCHEMA_ACTIVE)
            {
                // The order matters because the last schema loaded becomes the root. "Workspace"
                // has to stay last, and shared pieces such as Guid have to come first.
                return new string[] {"Guid", "CommonHeader", "PlaybackState", "ExportClip", "Cell", "TabTest", "Window", "Workspace"};
            }
            else
            {
                return new string[] { "Guid", "CommonHeader", "PlaybackState", "ExportClip", "Cell", "Tab", "Window", "Workspace" };
            }

        }
    }
}
