/*
 * Request body for an export that gathers several clips under one name and format, with an
 * optional alternate network storage location.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    public class SerNewExportTo : SerResourceBase, ISerNewExportTo, ISerResourceBase
    {
        public SerNewExportTo()
        {
            Type = "NewExportTo";
        }

        [JsonProperty(PropertyName = "alternate_location")]
        public SerNetworkStorageInfo AlternateLocation { get; set; }

        /// <summary>
        /// Typed by the interface, so any ISerNewExportClip, such as SerNewExportClip, can be
        /// listed; the list is null until a caller sets it.
        /// </summary>
        [JsonProperty(PropertyName = "export_clips")]
        public List<ISerNewExportClip> ExportClips { get; set; }

        [JsonProperty(PropertyName = "format")]
        public string Format { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Sent as a string rather than a boolean.
        /// </summary>
        [JsonProperty(PropertyName = "protect")]
        public string Protect { get; set; }
    }
}
