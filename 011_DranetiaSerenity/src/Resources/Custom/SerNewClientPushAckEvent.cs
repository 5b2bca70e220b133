/*
 * Builds the acknowledgement event sent after a client push, wrapping a launch reply as JSON text
 * inside the event's properties under a fixed situation type.
 */
using Dranetia.Serenity.Interfaces.Custom;
using Newtonsoft.Json;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerNewClientPushAckEvent : SerNewEvent
    {
        [JsonProperty(PropertyName = "properties")]
        public SerClientPushEventProperties Properties { get; set; }

        public override string SituationType
        {
            // Fixed value; assigned values reach the base but are never returned by this getter.
            get { return "system/client_push_ack"; }
            set { base.SituationType = value; }
        }

        public SerNewClientPushAckEvent(ISerLaunchReply launchReply, string deviceId, string userName, Guid requestId, DateTime time, string clientId)
        {
            this.SourceDeviceID = deviceId;
            this.SourceUserName = userName;
            this.Properties = new SerClientPushEventProperties()
            {
                ClientId = clientId,
                RequestId = requestId,
                Data = JsonConvert.SerializeObject(launchReply)
            };
            this.Time = time;
        }
    }
}
