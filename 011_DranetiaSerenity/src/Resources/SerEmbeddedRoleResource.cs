using Newtonsoft.Json;
using Dranetia.Phoenix.Interfaces;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Reads the roles embedded under the HAL key "/dranetia/rel/roles"; the key must match the
    /// server's relation name exactly or resources stays null.
    /// </summary>
    internal class SerEmbeddedRoleResource : SerResourceBase
    {
        /// <summary>
        /// The hal resource that contains the roles, maps json to SerUserResources
        /// This JSON hook is statically defined for a serenity resource.
        /// </summary>
        [JsonProperty(PropertyName = "/dranetia/rel/roles")]
        internal SerUserResources resources { get; set; }
    }
}
