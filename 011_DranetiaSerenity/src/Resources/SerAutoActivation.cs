/*
 * Holds an auto-activation resource read through Json.NET: a count, an id and the license server
 * address, taken from the count, id and license_server fields.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    internal class SerAutoActivation : SerResourceBase, ISerAutoActivation
    {
        /// <summary>
        /// Constructor for a new instance of AutoActivation.
        /// </summary>
        public SerAutoActivation()
        {
            Type = "AutoActivation";
        }

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Deserialized into a Uri object rather than kept as plain text.
        /// </summary>
        [JsonProperty(PropertyName = "license_server")]
        public Uri LicenseServer { get; set; }
    }
}
