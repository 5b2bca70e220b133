/*
 * Builds a tab event that carries the tab name as its single property, with source device, user,
 * situation type and time set by the caller.
 */
using Newtonsoft.Json;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerClientTabEvent : SerNewEvent
    {
        [JsonProperty(PropertyName = "properties")]
        public SerClientTabEventProperties Properties { get; set; }

        /// <summary>
        /// Unlike the snooze event, SituationType is taken from the argument, so this one class
        /// serves any situation type the caller passes.
        /// </summary>
        public SerClientTabEvent(string tabName, string situationType, string deviceId, string userName, DateTime time)
        {
            this.Properties = new SerClientTabEventProperties(tabName);
            this.SourceDeviceID = deviceId;
            this.SituationType = situationType;
            this.SourceUserName = userName;
            this.Time = time;
        }
    }
}
