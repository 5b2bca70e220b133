/*
 * Holds the JSON body for editing a situation. Name, log flag and severity are fixed by either
 * constructor. The longer constructor also fills the acknowledgement, snooze, audible, notify and
 * banner settings, which stay publicly settable afterwards, as does the notification id list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditSituationRequest : SerResourceBase
    {
        /// <summary>
        /// The other fields keep their defaults (false, 0 and null lists), and Newtonsoft writes
        /// those defaults too unless the serializer is configured to skip them.
        /// </summary>
        public SerEditSituationRequest(string name, bool log, int severity)
        {
            Name = name;
            Log = log;
            Severity = severity;
        }

        /// <summary>
        /// The list passed as snoozeIntervals is stored by reference, so changes the caller makes
        /// to it before serialization appear in the body.
        /// </summary>
        public SerEditSituationRequest(
            string name, 
            bool log, 
            int severity, 
            bool ackNeeded,
            List<int> snoozeIntervals, 
            int audibleLoopDelay, 
            bool audibleNotify, 
            int audiblePlayCount, 
            int autoAck, 
            bool notify, 
            bool expandBanner, 
            bool popupBanner)
        {
            Name = name;
            Log = log;
            Severity = severity;
            AckNeeded = ackNeeded;
            SnoozeIntervals = snoozeIntervals;
            AudibleLoopDelay = audibleLoopDelay;
            AudibleNotify = audibleNotify;
            AudiblePlayCount = audiblePlayCount;
            AutoAck = autoAck;
            Notify = notify;
            ExpandBanner = expandBanner;
            PopupBanner = popupBanner;
         
        }



        /// <summary>
        /// Name, Log and Severity have private setters, so outside code cannot change them after
        /// construction, unlike every property below.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        [JsonProperty(PropertyName = "log")]
        public bool Log { get; private set; }

        [JsonProperty(PropertyName = "severity")]
        public int Severity { get; private set; }

        [JsonProperty(PropertyName = "ack_needed")]
        public bool AckNeeded { get; set; }

        [JsonProperty(PropertyName = "snooze_intervals")]
        public List<int> SnoozeIntervals { get; set; }

        [JsonProperty(PropertyName = "audible_loop_delay")]
        public int AudibleLoopDelay { get; set; }

        [JsonProperty(PropertyName = "audible_notify")]
        public bool AudibleNotify { get; set; }

        [JsonProperty(PropertyName = "audible_play_count")]
        public int AudiblePlayCount { get; set; }

        [JsonProperty(PropertyName = "auto_ack")]
        public int AutoAck { get; set; }

        [JsonProperty(PropertyName = "notify")]
        public bool Notify { get; set; }

        [JsonProperty(PropertyName = "expand_banner")]
        public bool ExpandBanner { get; set; }

        [JsonProperty(PropertyName = "popup_banner")]
        public bool PopupBanner { get; set; }

        /// <summary>
        /// No constructor sets this, so it stays null until a caller assigns it.
        /// </summary>
        [JsonProperty(PropertyName = "notification_ids")]
        public List<string> NotificationIds { get; set; }
    }
}
