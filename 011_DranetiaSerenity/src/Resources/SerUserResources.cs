/*
 * Shapes for resources embedded in role and user responses, each bound to a rel-path JSON key. A
 * role carries its users and privileges, and a user carries its roles and account.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerEmbeddedResourceInRole : SerResourceBase
    {
        [JsonProperty(PropertyName = "/dranetia/rel/users")]
        public SerUsers UserResources { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/privileges")]
        public SerPrivileges PrivilegesResources { get; set; }
    }

    internal class SerEmbeddedResourceInUser : SerResourceBase
    {
        [JsonProperty(PropertyName = "/dranetia/rel/roles")]
        internal SerUserResources resources { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/account")]
        public SerUserAccount UserAccountResource { get; set; }
    }

    /// <summary>
    /// Roles collection that adds a list read from the plain roles key.
    /// </summary>
    internal class SerUserResources : SerCollectionBase<SerRole>
    {
        [JsonProperty(PropertyName = "roles")]
        public List<SerRole> roles { get; set; }
    }
}
