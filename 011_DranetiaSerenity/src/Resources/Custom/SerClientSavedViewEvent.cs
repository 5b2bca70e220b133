/*
 * Builds a saved-view event for sending, with the saved view's name as its only property and the
 * source device, user, situation type and time taken from the caller.
 */
using Newtonsoft.Json;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerClientSavedViewEvent : SerNewEvent
    {
        [JsonProperty(PropertyName = "properties")]
        public SerClientSavedViewEventProperties Properties { get; set; }

        /// <summary>
        /// The situation type comes from the caller, unlike the snooze and push-ack events, which
        /// fix theirs.
        /// </summary>
        public SerClientSavedViewEvent(string savedViewName, string savedViewType, bool forceAcceptance, string situationType, string deviceId, string userName, DateTime time)
        {
            this.Properties = new SerClientSavedViewEventProperties(savedViewName);
            this.SourceDeviceID = deviceId;
            this.SituationType = situationType;
            this.SourceUserName = userName;
            this.Time = time;
        }
    }
}
