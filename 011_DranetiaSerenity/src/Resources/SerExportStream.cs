/*
 * Models an export stream resource and its clips as JSON-bound objects, and posts the stream
 * itself to server-supplied link relations to prepare or halt it. Both actions look up their
 * relation in the Links dictionary inherited from SerResourceBase. They therefore act only on an
 * instance whose links were populated, typically by deserialization, and whose Client is set. The
 * estimate request and estimate types carry the payload and the answer of a size check for a
 * planned export.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using System.Diagnostics.CodeAnalysis;
using Dranetia.Serenity.Interfaces.Transport;
using System.Net.Http;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// One clip of an export, bounded by StartTime and EndTime and pointing at separate audio and
    /// video sources and URLs.
    /// </summary>
    public class SerExportStreamClip : SerResourceBase, ISerExportStreamClip, ICloneable
    {
        [JsonProperty(PropertyName = "audio_data_source_id")]
        public string AudioDataSourceId { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        public DateTime EndTime { get; set; }

        [JsonProperty(PropertyName = "render_type")]
        public RenderType RenderType { get; set; }

        [JsonProperty(PropertyName = "start_time")]
        public DateTime StartTime { get; set; }

        [JsonProperty(PropertyName = "video_url")]
        public Uri VideoUrl { get; set; }

        [JsonProperty(PropertyName = "audio_url")]
        public Uri AudioUrl { get; set; }

        [JsonProperty(PropertyName = "video_data_source_id")]
        public string VideoDataSourceId { get; set; }


        public object Clone()
        {
            // Copies only the seven clip properties; Type, Links, Limits, Embedded and Client keep
            // their defaults on the copy, and the Uri and string values are shared rather than
            // duplicated.
            return new SerExportStreamClip
            {
                AudioDataSourceId = AudioDataSourceId,
                EndTime = EndTime,
                RenderType = RenderType,
                StartTime = StartTime,
                AudioUrl = AudioUrl,
                VideoUrl = VideoUrl,
                VideoDataSourceId = VideoDataSourceId
            };
        }
    }

    public class SerExportStream : ModifiableResource, ISerExportStream
    {
        /// <summary>
        /// Relation names looked up in Links to find the URL each action posts to.
        /// </summary>
        internal static class LinkKeys
        {
            public const string HALT = "/dranetia/rel/halt";
            public const string PREPARE = "/dranetia/rel/prepare";
        }

        [NonSerialized]
        public List<SerExportStreamClip> _exportStreamClips;

        [JsonProperty(PropertyName = "clips")]
        public List<SerExportStreamClip> ExportStreamClips
        {
            // Created lazily so the getter never returns null; assigning null makes the next read
            // create a fresh empty list.
            get => _exportStreamClips ?? (_exportStreamClips = new List<SerExportStreamClip>());
            set => _exportStreamClips = value;
        }

        [JsonProperty(PropertyName = "percent_complete")]
        public float PercentComplete { get; set; }

        [JsonProperty(PropertyName = "remaining")]
        public int Remaining { get; set; }

        [JsonProperty(PropertyName = "status")]
        public ExportStreamStatus Status { get; set; }

        [JsonProperty(PropertyName = "status_reason")]
        public ExportStreamStatusReason StatusReason { get; set; }

        [JsonProperty(PropertyName = "_embedded")]
        public SerExportEmbeddedResources EmbeddedResources { get; set; }

        public async Task<bool> PrepareExportStreamAsync()
        {
            // The lambda posts the whole stream object to the URL found under the prepare
            // relation.
            var result = await ActOnOptionalLinkAsync(LinkKeys.PREPARE, async link =>
            {
                var response = await Client.PostSerenityResourceAsync(link, this);
                // Any 2xx status counts as success here, unlike the halt call below.
                if (response != null && response.IsSuccessStatusCode)
                {
                    return true;
                }

                Log.Debug("ERROR! PrepareExportStream Failed: " + response?.ReasonPhrase);
                return false;
            });

            // A missing link or a faulted post leaves the option empty, so the caller gets
            // ValueOrDefault instead of an exception.
            return result.ValueOrDefault;
        }

        public async Task<bool> HaltExportStreamAsync()
        {
            var result = await ActOnOptionalLinkAsync(LinkKeys.HALT, async link =>
            {
                var response = await Client.PostSerenityResourceAsync(link, this);

                if (response != null)
                {
                    // Only 200 and 204 are accepted; other 2xx codes such as 202 are logged as
                    // failures and return false.
                    if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.NoContent)
                    {
                        return true;
                    }
                }

                Log.Debug("ERROR! HaltExportStream Failed: " + response?.ReasonPhrase);
                return false;
            });

            return result.ValueOrDefault;
        }

        /// <summary>
        /// Called when this resource has been deserialized
        /// </summary>
        protected override void OnDeserialized()
        {
            base.OnDeserialized();
        }
    }


    public class SerEstimateExportRequest : SerResourceBase, ISerEstimateExportRequest
    {
        public SerEstimateExportRequest()
        {
            // Set by hand because the base constructor only fills Type for class names starting
            // with SerNew.
            Type = "EstimateExportRequest";
        }

        [JsonProperty(PropertyName = "export_clips")]
        public List<ISerNewExportClip> Export_Clips { get; set; }

        [JsonProperty(PropertyName = "format")]
        public string Format { get; set; }

        [JsonProperty(PropertyName = "protected")]
        public bool Protected { get; set; }
    }

    [SuppressMessage("ReSharper", "UnassignedGetOnlyAutoProperty")]
    internal class SerExportEstimate : SerResourceBase, ISerExportEstimate
    {
        [JsonProperty(PropertyName = "size")]
        public int Size { get; set; }

        /// <summary>
        /// Flag taken from the server's estimate; nothing here compares Size against a limit.
        /// </summary>
        [JsonProperty(PropertyName = "too_large")]
        public bool TooLarge { get; set; }
    }
}
