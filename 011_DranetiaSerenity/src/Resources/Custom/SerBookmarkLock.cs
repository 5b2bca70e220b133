/*
 * Holds a bookmark's lock setting as read from JSON, an enabled flag plus start and end times kept
 * as raw strings, and turns those values into an edit request.
 */
namespace Dranetia.Serenity.Resources.Custom
{
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Resources.Requests;

    using JsonProperty = Newtonsoft.Json.JsonPropertyAttribute;

    /// <summary>
    /// Represents a Bookmark's Lock/Lock Override setting.
    /// </summary>
    internal class SerBookmarkLock : ModifiableResource, ISerBookmarkLock
    {
        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        [JsonProperty(PropertyName = "start_time")]
        public string StartTime { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        public string EndTime { get; set; }

        /// <summary>
        /// Builds the request from the property values at call time, so any changes made to them
        /// beforehand are what it carries.
        /// </summary>
        protected override object GetEditResource()
        {
            return new SerEditBookmarkLockRequest(Enabled, StartTime, EndTime);
        }
    }
}
