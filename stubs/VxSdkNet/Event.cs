// Stand-in for the video server SDK VxSdkNet (not served): an event that the server sends, the
// event to inject, and the SDK's own connection messages.
using System;
using System.Collections.Generic;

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

        public string Id { get; internal set; }
        public string SituationType { get; internal set; }
        public string SourceDeviceId { get; internal set; }
        public DateTime Time { get; internal set; }
        public int Severity { get; internal set; }
        public AckStates AckState { get; internal set; }
        public List<KeyValuePair<string, string>> Properties { get; internal set; } = new List<KeyValuePair<string, string>>();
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
