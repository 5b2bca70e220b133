/*
 * Holds the server's current version and the list of supported versions, read from current_version
 * and supported_versions as System.Version values.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    internal class SerVersions : SerResourceBase, ISerVersions
    {
        [JsonProperty(PropertyName = "current_version")]
        public Version CurrentVersion { get; set; }

        [JsonProperty(PropertyName = "supported_versions")]
        public List<Version> SupportedVersions { get; set; }
    }
}
