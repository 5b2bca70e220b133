/*
 * Models a situation, a kind of event, with the alarm and notification settings the server
 * returns, plus the situations page that can add new ones. Notifications and resources are taken
 * from the Embedded map when they came with the situation. The Get methods instead follow the
 * matching links for a fresh or complete copy. The alarm sound is read, replaced and removed
 * through the single audio link with GET, POST and DELETE. Linking posts references of type
 * "DataSource". As elsewhere, each server call goes through ActOnOptionalLinkAsync and returns a
 * default (null, false or an empty list) when the link is missing.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using DeviceType = Dranetia.Serenity.Interfaces.DeviceType;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A situation (a kind of event) with its notification settings, linked resources and alarm
    /// sound.
    /// </summary>
    public class SerSituation : ModifiableResource, ISerSituation
    {
        internal static class LinkKeys
        {
            internal const string NOTIFICATIONS = "/dranetia/rel/notifications";
            internal const string RESOURCES = "/dranetia/rel/resources";
            internal const string AUDIO = "/dranetia/rel/audio";
            internal const string LINK = "/dranetia/rel/link";
            internal const string UNLINK = "/dranetia/rel/unlink";
        }

        [JsonProperty(PropertyName = "ack_needed")]
        public bool AckNeeded { get; set; }

        [JsonProperty(PropertyName = "severity")]
        public int Severity { get; set; }

        [JsonProperty(PropertyName = "snooze_intervals")]
        public List<int> SnoozeIntervals { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string SituationType { get; set; }

        [JsonProperty(PropertyName = "type_opposite")]
        public string OppositeSituationType { get; set; }

        [JsonProperty(PropertyName = "source_device_id")]
        public string SourceDeviceId { get; set; }

        [JsonProperty(PropertyName = "audible_loop_delay")]
        public int AudibleLoopDelay { get; set; }

        [JsonProperty(PropertyName = "audible_notify")]
        public bool AudibleNotify { get; set; }

        [JsonProperty(PropertyName = "audible_play_count")]
        public int AudiblePlayCount { get; set; }

        [JsonProperty(PropertyName = "auto_ack")]
        public int AutoAck { get; set; }

        [JsonProperty(PropertyName = "notify")]
        public bool Notify { get; set; }

        [JsonProperty(PropertyName = "expand_banner")]
        public bool ExpandBanner { get; set; }

        [JsonProperty(PropertyName = "popup_banner")]
        public bool PopupBanner { get; set; }

        [JsonProperty(PropertyName = "service_type")]
        public ServiceType ServiceType { get; private set; }

        /// <summary>
        /// Starts as an empty list so the property is not null when the JSON has no
        /// source_device_types.
        /// </summary>
        [JsonProperty(PropertyName = "source_device_types")]
        public List<DeviceType> SourceDeviceTypes { get; private set; } = new List<DeviceType>();

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "notification_ids")]
        public List<string> NotificationIds { get; set; }

        [JsonProperty(PropertyName = "log")]
        public bool Log { get; set; }

        [JsonProperty(PropertyName = "windows_event_logging")]
        public bool WindowsEventLogging { get; set; }

        /// <summary>
        /// An embedded entry of another type fails the "as" cast and yields an empty list, just
        /// like a missing entry.
        /// </summary>
        [JsonIgnore]
        public List<ISerNotification> Notifications =>
            (GetEmbedded(LinkKeys.NOTIFICATIONS) as SerNotifications)?.Items?.Cast<ISerNotification>().ToList() ?? new List<ISerNotification>();

        [JsonIgnore]
        public IList<ISerResource> EmbeddedResources =>
            (GetEmbedded(LinkKeys.RESOURCES) as SerResources)?.Items?.Cast<ISerResource>().ToList() ?? new List<ISerResource>();

        public async Task<ISerNotifications> GetSerNotificationsCollection()
        {
            // Bypasses the cache so the collection reflects the server's current notifications.
            return (await ActOnOptionalLinkAsync(LinkKeys.NOTIFICATIONS,
                async link => (ISerNotifications)await Client.GetSerenityResourceAsync<SerNotifications>(link, useCache: false))).ValueOrDefault;
        }

        /// <summary>
        /// Reads every page of the resources link as data-source resources, while EmbeddedResources
        /// reads only what came embedded and as plain resources.
        /// </summary>
        public async Task<IList<ISerDataSourceResource>> GetResources(Func<PageData<ISerDataSourceResource>, bool> pageCallback = null)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.RESOURCES, async link =>
            {
                var pager = new RequestPager<SerDataSourceResource, ISerDataSourceResource, SerDataSourceResources>(Client, link,
                    pageCallback == null ? null : new PageCallback<ISerDataSourceResource>(pageCallback));
                return (IList<ISerDataSourceResource>)(await pager.PageAllData()).Cast<ISerDataSourceResource>().ToList();
            })).ValueOr(new List<ISerDataSourceResource>());
        }

        /// <summary>
        /// Reads the alarm sound; lastModifiedUtc asks only for a sound changed since then.
        /// </summary>
        public async Task<SerByteArray> GetAudioAsync(DateTime? lastModifiedUtc = default, bool headOnly = false)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.AUDIO, async link =>
            {
                // With no lastModifiedUtc no query is sent, so the server returns the sound
                // unconditionally.
                var query = lastModifiedUtc.HasValue ? new Dictionary<string, string> { { "modified_since", lastModifiedUtc.Value.ToSerenityUTCString() } } : null;
                // BYTES with a SerByteArray target makes the client return the raw body and its
                // content headers, not parsed JSON. The two false arguments keep the reply out of
                // the cache.
                return await Client.GetSerenityResourceAsync<SerByteArray>(link, query, Interfaces.Transport.ResponseType.BYTES, false, false);
            })).ValueOrDefault;
        }

        public Task<bool> SetAudioAsync(string audioFile)
        {
            // Reads the whole file into memory and labels it audio/wav, whatever the file holds.
            return SetAudioAsync(new SerByteArray(File.ReadAllBytes(audioFile), null) { ContentType = "audio/wav" });
        }

        public async Task<bool> SetAudioAsync(ISerByteArray audioBytes)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.AUDIO, async link =>
            {
                var content = new ByteArrayContent(audioBytes.Bytes);
                // A sound without a content type is sent as application/octet-stream.
                content.Headers.ContentType = new MediaTypeHeaderValue(audioBytes.ContentType ?? "application/octet-stream");
                // PostSerenityDataAsync does not throw on a failed status here, so the status is
                // reduced to a bool. Exceptions from the request are not caught and reach the
                // caller.
                return (await Client.PostSerenityDataAsync(link, content)).IsSuccessStatusCode;
            })).ValueOrDefault;
        }

        public async Task<bool> DeleteAudioAsync()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.AUDIO,
                async link => (await Client.DeleteSerenityResourceAsync(link)).IsSuccessStatusCode)).ValueOrDefault;
        }

        public Task<bool> LinkResource(IList<string> resources)
        {
            return PostResourceRefsAsync(LinkKeys.LINK, resources);
        }

        public Task<bool> UnLinkResource(IList<string> resources)
        {
            return PostResourceRefsAsync(LinkKeys.UNLINK, resources);
        }

        private async Task<bool> PostResourceRefsAsync(string rel, IList<string> resources)
        {
            return (await ActOnOptionalLinkAsync(rel, async link =>
            {
                try
                {
                    // Every id is sent with the fixed type "DataSource", so only data sources can
                    // be linked this way.
                    var refs = new SerResourceRefs { Value = resources.Select(id => new SerResourceRef(id, "DataSource")).ToList() };
                    return (await Client.PostSerenityResourceAsync(link, refs)).IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    // Log is written in full because, inside this class, the bool property named
                    // Log would hide the logging class.
                    Phoenix.Common.Logging.Log.DebugException($"Posting to {rel} of situation {SituationType} failed.", ex);
                    return false;
                }
            })).ValueOrDefault;
        }

        private SerResourceBase GetEmbedded(string rel)
        {
            // Returns null when nothing was embedded or the rel is absent, which the callers turn
            // into empty lists.
            return Embedded != null && Embedded.TryGetValue(rel, out var resource) ? resource : null;
        }
    }

    /// <summary>
    /// A page of situations, read from the "situations" key.
    /// </summary>
    internal class SerSituations : SerCollectionBase<SerSituation>, ISerSituations
    {
        private const string ADD_SITUATION = "/dranetia/rel/add_situation";

        [JsonProperty(PropertyName = "situations")]
        public override List<SerSituation> Items { get; set; }

        /// <summary>
        /// True only when the server gave this page the add_situation link.
        /// </summary>
        [JsonIgnore]
        public bool HasAddSituationPermission => HasLink(ADD_SITUATION);

        /// <summary>
        /// Posts the new situation and reads it back from the reply's Location.
        /// </summary>
        public async Task<ISerSituation> AddSituation(SerNewSituation newSituation)
        {
            return (await ActOnOptionalLinkAsync(ADD_SITUATION, async link =>
            {
                // A failed status or a missing Location gives null. Exceptions from the post or
                // the read are not caught here.
                var response = await Client.PostSerenityResourceAsync(link, newSituation);
                var location = response.Headers.Location?.ToString();
                return response.IsSuccessStatusCode && location != null
                    ? (ISerSituation)await Client.GetSerenityResourceAsync<SerSituation>(location, useCache: false)
                    : null;
            })).ValueOrDefault;
        }
    }
}
