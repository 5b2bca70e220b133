/*
 * Builds a trigger edit body by copying every field of a SerScheduleTrigger: the action, the
 * active and inactive events, the record frame rate, the pre and post trigger lengths, the timeout
 * and the timetable id.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditTriggerTypeRequest
    {
        [JsonProperty(PropertyName = "action")]
        public string Action { get; set; }

        [JsonProperty(PropertyName = "event")]
        public string Event { get; set; }

        [JsonProperty(PropertyName = "event_inactive")]
        public string EventInactive { get; set; }

        [JsonProperty(PropertyName = "framerate")]
        public RecordFramerate Framerate { get; set; }

        /// <summary>
        /// PostTrigger, PreTrigger and Timeout are plain ints, so they always appear in the body,
        /// as 0 when the trigger holds 0.
        /// </summary>
        [JsonProperty(PropertyName = "post_trigger")]
        public int PostTrigger { get; set; }

        [JsonProperty(PropertyName = "pre_trigger")]
        public int PreTrigger { get; set; }

        [JsonProperty(PropertyName = "timeout")]
        public int Timeout { get; set; }

        [JsonProperty(PropertyName = "timetable_id")]
        public string TimeTableId { get; set; }

        /// <summary>
        /// A null trigger throws NullReferenceException on the first read.
        /// </summary>
        public SerEditTriggerTypeRequest(SerScheduleTrigger trigger)
        {
            Action = trigger.Action;
            Event = trigger.Event;
            EventInactive = trigger.EventInactive;
            Framerate = trigger.Framerate;
            PostTrigger = trigger.PostTrigger;
            PreTrigger = trigger.PreTrigger;
            Timeout = trigger.Timeout;
            TimeTableId = trigger.TimeTableId;
        }
    }
}
