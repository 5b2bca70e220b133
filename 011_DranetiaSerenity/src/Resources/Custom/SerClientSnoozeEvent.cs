/*
 * Builds a snooze event whose properties identify the snoozed event and the snooze duration, with
 * the situation type fixed to "client/snooze".
 */
using Newtonsoft.Json;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerClientSnoozeEvent : SerNewEvent
    {
        [JsonProperty(PropertyName = "properties")]
        public SerClientSnoozeEventProperties Properties { get; set; }

        /// <summary>
        /// The getter ignores the stored value, so this event reports "client/snooze" even when a
        /// caller or deserializer assigns something else; the setter still passes the value to the
        /// base.
        /// </summary>
        public override string SituationType
        {
            get { return "client/snooze"; }
            set { base.SituationType = value; }
        }

        public SerClientSnoozeEvent(string snoozedEventId, string snoozedEventSituationType, DateTime snoozedEventTime, int snoozeTime, string deviceId, string userName, DateTime time)
        {
            this.Properties = new SerClientSnoozeEventProperties(snoozedEventId, snoozedEventSituationType, snoozedEventTime, snoozeTime);
            this.SourceDeviceID = deviceId;
            this.SourceUserName = userName;
            this.Time = time;
        }
    }
}
