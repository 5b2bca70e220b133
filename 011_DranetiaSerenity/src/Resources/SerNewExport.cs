/*
 * Request body that describes a new export: its clips, format and name, tagged NewExport.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    public class SerNewExport : SerResourceBase, ISerNewExport
    {
        public SerNewExport()
        {
            Type = "NewExport";
        }

        [JsonProperty(PropertyName = "export_clips")]
        public List<ISerNewExportClip> Export_Clips { get; set; }

        [JsonProperty(PropertyName = "format")]
        public string Format { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Protect is left out of the JSON entirely when it is null, while the other null fields
        /// are still written.
        /// </summary>
        [JsonProperty(PropertyName = "protect", NullValueHandling = NullValueHandling.Ignore)]
        public string Protect { get; set; }

    }
}
