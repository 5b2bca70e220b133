/*
 * Network storage location and credentials as a JSON resource; username and password are left out
 * of the JSON when null, while path is always written, as null if unset.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    public class SerNetworkStorageInfo : SerResourceBase, ISerNetworkStorageInfo
    {
        public SerNetworkStorageInfo()
        {
            Type = "NetworkStorageInfo";
        }

        [JsonProperty(PropertyName = "username", NullValueHandling = NullValueHandling.Ignore)]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "password", NullValueHandling = NullValueHandling.Ignore)]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "path")]
        public string Path { get; set; }
    }
}
