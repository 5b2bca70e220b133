using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A retention period.
    /// </summary>
    class SerRetention : SerResourceBase, ISerRetention
    {
        /// <summary>
        /// The oldest available recording.
        /// </summary>
        [JsonProperty("oldest_recording")]
        public DateTime? OldestRecording { get; set; }
    }
}
