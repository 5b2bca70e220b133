/*
 * Request bodies for acknowledging and silencing an event. Each constructor fixes the inherited
 * Type, and silence also carries a wakeup value.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    public class SerEventAck : SerResourceBase, ISerEventAck
    {
        public SerEventAck()
        {
            Type = "Event.Ack";
        }
    }

    public class SerEventSilence : SerResourceBase, ISerEventSilence
    {
        [JsonProperty(PropertyName = "wakeup")]
        public int Wakeup { get; set; }

        public SerEventSilence()
        {
            Type = "Event.Silence";
        }
    }
}
