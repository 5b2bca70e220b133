using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A retention period.
    /// </summary>
    public class SerDiagnosticRetention : ISerDiagnosticRetention
    {
        /// <summary>
        /// The retention type.
        /// </summary>
        [JsonProperty("_type")]
        public string Type { get; set; }

        /// <summary>
        /// The retention value.
        /// </summary>
        [JsonProperty(PropertyName = "retention")]
        public int Retention { get; set; }
    }
}
