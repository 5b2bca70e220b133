/*
 * Holds the embedded resources of a data source as Json.NET deserializes them, with each property
 * filled from the JSON key named in its attribute. A key absent from the JSON leaves its property
 * null, so a caller must check each one before use.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerDataSourceEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/device")]
        public SerDevice Device { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/member")]
        public SerMember Member { get; set; }

        /// <summary>
        /// Holds the audio relations. It shares the SerResourceRels type with the metadata and
        /// video entries below, so only the JSON key tells the three apart.
        /// </summary>
        [JsonProperty(PropertyName = "/dranetia/rel/audio_rels")]
        public SerResourceRels ResourceRels { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/metadata_rels")]
        public SerResourceRels MetadataRels { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/video_rels")]
        public SerResourceRels VideoRels { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/data_storages")]
        public SerDataStorages DataStorage { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/ptz_controller")]
        public SerPtzController PtzController { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/analytic_configs")]
        public SerAnalyticConfigs AnalyticConfigs { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/resource_meta")]
        public SerResourceMeta ResourceMeta { get; set; }
    }
}
