using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A reference to a Serenity resource
    /// </summary>
    public class SerResourceRef
    {
        /// <summary>
        /// Both values are stored as given, with no validation.
        /// </summary>
        public SerResourceRef(string id, string type)
        {
            Id = id;
            Type = type;
        }

        /// <summary>
        /// String representation of the GUID for the referenced resource
        /// </summary>
        [JsonProperty(PropertyName = @"id")]
        public string Id { get; set; }

        /// <summary>
        /// Fully qualified schema name for the refed resource.
        /// </summary>
        [JsonProperty(PropertyName = @"type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// A collection of references to Serenity resources
    /// </summary>
    public class SerResourceRefs : SerResourceBase
    {
        public SerResourceRefs()
        {
            // Sets the schema type name that identifies this object as a reference collection.
            Type = "Resource.ResourceRefs";
        }

        /// <summary>
        /// The list of resource references
        /// </summary>
        [JsonProperty(PropertyName = @"value")]
        public List<SerResourceRef> Value { get; set; }
    }
}
