using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Requests;
using System;
using System.Threading.Tasks;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A single schedule trigger.
    /// </summary>
    public class SerScheduleTrigger : ModifiableResource, ISerScheduleTrigger
    {
        /// <summary>
        /// Action to perform with the schedule trigger.
        /// Valid other values include “EDIT” and “DELETE”.
        /// </summary>
        [JsonProperty(PropertyName = "action")]
        public string Action { get; set; }

        /// <summary>
        /// The schedule trigger id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Event that triggers the recording to start.
        /// </summary>
        [JsonProperty(PropertyName = "event")]
        public string Event { get; set; }

        /// <summary>
        /// Event that stops the recording.
        /// </summary>
        [JsonProperty(PropertyName = "event_inactive")]
        public string EventInactive { get; set; }

        /// <summary>
        /// Recording framerate.
        /// </summary>
        [JsonProperty(PropertyName = "framerate")]
        public RecordFramerate Framerate { get; set; }

        /// <summary>
        /// Amount of time after trigger to record.
        /// </summary>
        [JsonProperty(PropertyName = "post_trigger")]
        public int PostTrigger { get; set; }

        /// <summary>
        /// Amount of time prior to trigger to record.
        /// </summary>
        [JsonProperty(PropertyName = "pre_trigger")]
        public int PreTrigger { get; set; }

        /// <summary>
        /// Amount of time to record if the recording event does not also provide an
        /// inactive event or followed by another active event.
        /// </summary>
        [JsonProperty(PropertyName = "timeout")]
        public int Timeout { get; set; }

        /// <summary>
        /// Schedule timetable id.
        /// </summary>
        [JsonProperty(PropertyName = "timetable_id")]
        public string TimeTableId { get; set; }


        /// <summary>
        /// Required for JSON deserialization.
        /// </summary>
        public SerScheduleTrigger()
        {
        }

        /// <summary>
        /// Create a ser schedule trigger with resource from other.
        /// </summary>
        /// <param name="other">The other schedule trigger resource.</param>
        public SerScheduleTrigger(SerScheduleTrigger other)
        {
            // Field by field copy used to build the edit payload without touching this instance.
            this.Action = other.Action;
            this.Id = other.Id;
            this.Event = other.Event;
            this.EventInactive = other.EventInactive;
            this.Framerate = other.Framerate;
            this.PostTrigger = other.PostTrigger;
            this.PreTrigger = other.PreTrigger;
            this.Timeout = other.Timeout;
            this.TimeTableId = other.TimeTableId;
        }

        /// <summary>
        /// The id is cleared on a copy, so this object keeps its id while the sent body has none.
        /// </summary>
        protected override object GetEditResource()
        {
            // id should not be serialized with the save or resource spec fails
            return new SerScheduleTrigger(this) { Id = null };
        }

        public override async Task<SerenityResponse> SaveAsync()
        {
            try
            {
                // if these values are not set, the schedule will fail when being edited
                if (string.IsNullOrWhiteSpace(Event) || string.IsNullOrWhiteSpace(EventInactive))
                {
                    //using proper type for save request
                    var request = new SerEditTriggerTypeRequest(this);

                    return await SaveAsyncCore(request);
                }

                // The second argument changes how the base class sends the edit body; the
                // id-stripped copy is used only on this path.
                return await SaveAsyncCore(GetEditResource(), true);
            }
            catch (Exception ex)
            {
                return new SerenityResponse(false, ex, null);
            }
        }
    }
}
