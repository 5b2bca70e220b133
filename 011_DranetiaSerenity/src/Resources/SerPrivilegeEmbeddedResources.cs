/*
 * Holds two SerResources values that Newtonsoft.Json fills from two link-relation keys of a JSON
 * object.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerPrivilegeEmbeddedResources 
    {
        [JsonProperty(PropertyName = @"/dranetia/rel/resources")]
        public SerResources Resources { get; set; }
        /// <summary>
        /// The na_resources key fills ExcluedeResources, separately from the resources key above.
        /// </summary>
        [JsonProperty(PropertyName = @"/dranetia/rel/na_resources")]
        public SerResources ExcluedeResources { get; set; }
    }
}
