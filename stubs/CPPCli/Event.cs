// Stand-in for the video server SDK CPPCli (not served): an event of the in-memory server, the
// event to inject, and the SDK's own connection messages.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CPPCli
{
    public class Event
    {
        public enum AckStates
        {
            NoAckNeeded,
            AckNeeded,
            Silenced,
            Acked
        }

        [JsonProperty] public string Id { get; internal set; }
        [JsonProperty] public string SituationType { get; internal set; }
        [JsonProperty] public DateTime Time { get; internal set; }
        /// <summary>1 is the most severe.</summary>
        [JsonProperty] public int Severity { get; internal set; }
        [JsonProperty] public AckStates AckState { get; internal set; }
        [JsonProperty] public List<KeyValuePair<string, string>> Properties { get; internal set; } = new List<KeyValuePair<string, string>>();

        internal StandIn.ServerState Server { get; set; }

        /// <summary>Changes the event on the server (an ack, say); its subscribers get it again.</summary>
        public Results.Value SetAckState(AckStates ackState)
        {
            lock (Server.Lock)
            {
                AckState = ackState;
                foreach (var session in Server.Sessions)
                {
                    session.Deliver(this);
                }
            }

            VxGlobal.Log($"Event {Id}: {ackState}");
            return Results.Value.Ok;
        }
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
            ConnectionLost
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
