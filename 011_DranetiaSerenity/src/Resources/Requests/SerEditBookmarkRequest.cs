/*
 * Request body for editing a bookmark. The constructor requires the id and time, while name and
 * description default to null. The private setters mean the values passed to the constructor are
 * the ones serialized.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditBookmarkRequest : SerResourceBase
    {
        public SerEditBookmarkRequest(string id, string time, string name = null, string description = null)
        {
            Id = id;
            Time = time;
            Name = name;
            Description = description;
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; private set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; private set; }

        [JsonProperty(PropertyName = "time")]
        public string Time { get; private set; }
    }
}
