/*
 * Holds the enabled flag and the start and end times for a bookmark lock edit. All three are fixed
 * by the constructor, and the times are strings passed through unchanged.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditBookmarkLockRequest : SerResourceBase
    {
        public SerEditBookmarkLockRequest(bool enabled, string startTime, string endTime)
        {
            Enabled = enabled;
            StartTime = startTime;
            EndTime = endTime;
        }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; private set; }

        [JsonProperty(PropertyName = "start_time")]
        public string StartTime { get; private set; }

        [JsonProperty(PropertyName = "end_time")]
        public string EndTime { get; private set; }
    }
}
