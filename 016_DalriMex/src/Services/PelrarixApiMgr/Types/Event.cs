/*
 * Models incoming event messages: PelrarixEvent wraps a list of EventMessage, and each pairs an
 * EventType name with a body whose subclass carries the matching resource model. EventMessage is
 * bound to EventMessageConverter. TypeToSystemType maps each event name to its body class, so a
 * reader can pick the subclass to build.
 */
using System;
using System.Collections.Generic;
using DalriMex.Services.PelrarixApiMgr.Models;
using Newtonsoft.Json;
using DalriMex.Utils;

namespace DalriMex.Services.PelrarixApiMgr.Types
{
    [JsonConverter(typeof(EventMessageConverter))]
    public class EventMessage
    {
        public enum EventType

        {
            [JsonProperty("aforo")]
            Aforo,
            [JsonProperty("listitem")]
            ListItem,
            [JsonProperty("plate")]
            Plate,
            [JsonProperty("alert")]
            Alert,
            [JsonProperty("LoginRequest")]
            LoginRequest
        }
        /// <summary>
        /// The static constructor fills this once, and LoginRequest has no entry.
        /// </summary>
        private static readonly Dictionary<EventMessage.EventType, Type> _typeToSystemType;

        static EventMessage()
        {
            _typeToSystemType =
                new Dictionary<EventMessage.EventType, Type>
                {
                    { EventType.Aforo, typeof(AforoEvent) },
                    { EventType.ListItem, typeof(ListItemEvent) },
                    { EventType.Plate, typeof(PlateEvent) },
                    { EventType.Alert, typeof(AlertEvent) }
                };

        }
        /// <summary>
        /// Looks up the body class for a name, so Plate gives PlateEvent; a name without an entry,
        /// such as LoginRequest, throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public static Type TypeToSystemType(EventType type)
            
        {
            return _typeToSystemType[type];
        }
        [JsonProperty("name")]
        public EventType Type { get; set; }
        [JsonProperty("body")]
        public EventMessageBody Body { get; set; }
    }

    public class EventMessageBody
    {
        public enum EventAction
        {
            [JsonProperty("created")]
            Created,
            [JsonProperty("updated")]
            Updated,
            [JsonProperty("deleted")]
            Deleted
        }
        [JsonProperty("action")]
        public EventAction Action { get; set; }
    }

    public class ListItemEvent : EventMessageBody
    {
        [JsonProperty("resource")]
        public ListItemModel Resource { get; set; }
    }

    public class PlateEvent : EventMessageBody
    {
        [JsonProperty("resource")]
        public PlateModel Resource { get; set; }
    }

    public class AforoEvent : EventMessageBody
    {
        [JsonProperty("resource")]
        public AforoModel Resource { get; set; }
    }

    public class AlertEvent : EventMessageBody
    {
        [JsonProperty("resource")]
        public AlertModel Resource { get; set; }
    }

    public class PelrarixEvent
    {
        [JsonProperty("C")]
        public String Communication { get; set; }
        /// <summary>
        /// This stays null when the M key is absent.
        /// </summary>
        [JsonProperty("M")]
        public List<EventMessage> Messages { get; set; }

    }
}
