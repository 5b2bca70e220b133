/*
 * Carries a new bookmark for a data source at a given time. The optional name, description and
 * group id default to null.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerNewBookmarkRequest : SerResourceBase
    {
        public SerNewBookmarkRequest(string dataSourceId, string time, string name = null, string description = null, string groupID = null)
        {
            // Sets the inherited type tag; a derived request overwrites it after this constructor
            // returns.
            Type = "NewBookmark";
            DataSourceId = dataSourceId;
            Name = name;
            Description = description;
            Time = time;
            GroupID = groupID;
        }

        [JsonProperty(PropertyName = "data_source_id")]
        public string DataSourceId { get; private set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; private set; }

        /// <summary>
        /// The time stays a string and is passed through without formatting.
        /// </summary>
        [JsonProperty(PropertyName = "time")]
        public string Time { get; private set; }

        [JsonProperty(PropertyName = "group_id")]
        public string GroupID { get; private set; }

    }
}
