/*
 * Models export clips and the export collection read from the server. The converter lets Json.NET
 * build SerExportClip wherever an ISerExportClip is expected. SerExports reads the export list and
 * the protect flags. After deserialization it caches the hrefs of its add, add-to and estimate
 * links as plain properties.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources.Custom;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Lets Json.NET deserialize interface-typed members; each call returns a new, empty clip for
    /// the serializer to fill.
    /// </summary>
    internal class SerExportClipConverter : CustomCreationConverter<ISerExportClip>
    {
        public override ISerExportClip Create(Type objectType)
        {
            return new SerExportClip();
        }
    }

    public class SerExportClip : SerResourceBase, ISerExportClip, ICloneable
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "data_source_id")]
        public string DataSourceId { get; set; }

        [JsonProperty(PropertyName = "start_time")]
        public DateTime StartTime { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Ignored members are neither read from nor written to JSON. DataStorageSource and
        /// DataEncodingID have no attribute, so by default they are serialized under their property
        /// names.
        /// </summary>
        [JsonIgnore]
        public string DataSourceName { get; set; }
        [JsonIgnore]
        public int? DataSourceNumber { get; set; }
        public StorageSource? DataStorageSource { get; set; }
        public string DataEncodingID { get; set; }

        /// <summary>
        /// Member-wise copy. Every member is a string or a value type, so setting the copy's
        /// properties does not change the original.
        /// </summary>
        public object Clone()
        {
            return new SerExportClip
            {
                Id = Id,
                DataSourceId = DataSourceId,
                StartTime = StartTime,
                EndTime = EndTime,
                DataSourceName = DataSourceName,
                DataSourceNumber = DataSourceNumber,
                DataStorageSource = DataStorageSource,
                DataEncodingID = DataEncodingID
            };
        }
    }

    internal class SerExports : SerCollectionBase
                                <
                                    SerExport
                                >,
                                ISerExports
    {
        /// <summary>
        /// Embed parameter value asking the server to inline the user relation.
        /// </summary>
        public const string EMBEDDED_USERS = "{\"/dranetia/rel/user\":{}}";

        [JsonProperty(PropertyName = "exports")]
        public override List<SerExport> Items { get; set; }

        [JsonProperty(PropertyName = "force_protect_enabled")]
        public bool ForceProtectEnabled { get; set; }

        [JsonProperty(PropertyName = "protect_enabled")]
        public bool ProtectEnabled { get; set; }

        private static class LinkKeys
        {
            public const string ADD_EXPORT = "/dranetia/rel/add_export";
            public const string ADD_EXPORT_TO = "/dranetia/rel/add_export_to";
            public const string ESTIMATE = "/dranetia/rel/estimate";
        }

        public string AddExportLink { get; private set; }
        public string AddExportToLink { get; private set; }
        public string EstimateLink { get; private set; }

        /// <summary>
        /// Runs the base handling first, then reads the three link hrefs. A link the server left
        /// out becomes null through ValueOrDefault.
        /// </summary>
        protected override void OnDeserialized()
        {
            base.OnDeserialized();
            AddExportLink = GetLink(LinkKeys.ADD_EXPORT).ValueOrDefault;
            AddExportToLink = GetLink(LinkKeys.ADD_EXPORT_TO).ValueOrDefault;
            EstimateLink = GetLink(LinkKeys.ESTIMATE).ValueOrDefault;
        }
    }
}
