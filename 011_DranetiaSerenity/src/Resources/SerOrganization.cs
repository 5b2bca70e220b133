using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Reader representation for ELV organization object per the Serenity TAG Relationship.
    /// </summary>
    internal class SerOrganization : ModifiableResource, ISerOrganization
    {
        public SerOrganization() { }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
