// Stand-in for the video server SDK VxSdkNet (not served): an event of the in-memory server, the
// event to inject, and the SDK's own connection messages.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VxSdkNet
{
    public class Event
    {
        public enum AckStates
        {
            NoChange,
            AckNeeded,
            NoAckNeeded,
            AutoAckd,
            Acked,
            Ack_Silenced
        }

        [JsonProperty] public string Id { get; internal set; }
        [JsonProperty] public string SituationType { get; internal set; }
        [JsonProperty] public string SourceDeviceId { get; internal set; }
        [JsonProperty] public DateTime Time { get; internal set; }
        [JsonProperty] public int Severity { get; internal set; }
        [JsonProperty] public AckStates AckState { get; internal set; }
        [JsonProperty] public List<KeyValuePair<string, string>> Properties { get; internal set; } = new List<KeyValuePair<string, string>>();
    }

    public class NewEvent
    {
        public string SituationType { get; set; }
        public string GeneratorDeviceId { get; set; }
        public string SourceDeviceId { get; set; }
        public DateTime Time { get; set; }
        public List<KeyValuePair<string, string>> Properties { get; set; } = new List<KeyValuePair<string, string>>();
    }

    public class InternalEvent
    {
        public enum EventType
        {
            ConnectionEstablished,
            ConnectionLost,
            MaximumNumberOfUsersExceeded,
            NotAuthenticated
        }

        internal InternalEvent(EventType type)
        {
            Type = type;
        }

        public EventType Type { get; }
    }

    public delegate void SystemEventCallback(Event systemEvent);

    public delegate void InternalEventCallback(InternalEvent internalEvent);
}
