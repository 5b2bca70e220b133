/*
 * Builds a workspace event that carries the workspace name as its single property, with source
 * device, user, situation type and time supplied by the caller.
 */
using Newtonsoft.Json;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerClientWorkspaceEvent : SerNewEvent
    {
        [JsonProperty(PropertyName = "properties")]
        public SerClientWorkspaceEventProperties Properties { get; set; }

        /// <summary>
        /// SituationType comes from the argument rather than being fixed by the class.
        /// </summary>
        public SerClientWorkspaceEvent(string workspaceName, string situationType, string deviceId, string userName, DateTime time)
        {
            this.Properties = new SerClientWorkspaceEventProperties(workspaceName);
            this.SourceDeviceID = deviceId;
            this.SituationType = situationType;
            this.SourceUserName = userName;
            this.Time = time;
        }
    }
}
