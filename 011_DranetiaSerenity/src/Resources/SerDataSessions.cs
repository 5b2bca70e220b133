/*
 * Reads a collection of data sessions, mapping the JSON "data_sessions" array onto the Items list
 * of the collection base.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    internal class SerDataSessions : SerCollectionBase<SerDataSession>
    {
        [JsonProperty(PropertyName = "data_sessions")]
        public override List<SerDataSession> Items { get; set; }
    }
}
