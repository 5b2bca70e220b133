/*
 * Extends the new bookmark request with lock start and end times and its own type tag.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerNewLockedBookmarkRequest : SerNewBookmarkRequest
    {
        public SerNewLockedBookmarkRequest(string dataSourceId, string time, string startTime, string endTime, string name = null, string description = null, string groupID = null)
            : base(dataSourceId, time, name, description, groupID)
        {
            // Runs after the base constructor has set "NewBookmark", so this assignment is the one
            // that remains.
            Type = "NewLockedBookmark";
            StartTime = startTime;
            EndTime = endTime;
        }

        [JsonProperty(PropertyName = "start_time")]
        public string StartTime { get; private set; }

        [JsonProperty(PropertyName = "end_time")]
        public string EndTime { get; private set; }
    }
}
