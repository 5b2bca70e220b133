/*
 * Models a server event and resolves what it refers to. Data sources are gathered three ways: from
 * the source device, from the resources link, and from an id in the loose Properties dictionary.
 * The results are merged and de-duplicated by ID. Lookups by property id go through OwnerSystem,
 * which falls back to the client's cached system when no system was set. Acknowledging and
 * silencing both post to the ack link and, on success, re-read the event so the caller gets its
 * new state.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// An event of the server. Acknowledging and silencing post to its ack link; the body's
    /// _type ("Event.Ack" or "Event.Silence") tells the two apart.
    /// </summary>
    public class SerEvent : SerResourceBase, ISerEvent
    {
        internal static class LinkKeys
        {
            internal const string ACK = "/dranetia/rel/ack";
            internal const string SOURCE_DEVICE = "/dranetia/rel/source_device";
            internal const string RESOURCES = "/dranetia/rel/resources";
        }

        /// <summary>
        /// Keys into Properties. Values there arrive as loose JSON, so they are read through
        /// GetProperty and GetDictionary.
        /// </summary>
        internal static class PropertyKeys
        {
            internal const string DATA_SOURCE_ID = "data_source_id";
            internal const string SERVICE_NAME = "service_name";
            internal const string ACCESS_POINT_ID = "access_point_id";
            internal const string ALARM_INPUT_ID = "alarm_input_id";
            internal const string MOD_CHANGES = "mod_changes";
            internal const string MOD_ORIGINAL = "mod_original";
        }

        [JsonProperty(PropertyName = "ack_state")]
        public string Ack_State { get; private set; }

        [JsonProperty(PropertyName = "ack_time")]
        public string Ack_Time { get; private set; }

        [JsonProperty(PropertyName = "ack_user")]
        public string Ack_User { get; private set; }

        [JsonProperty(PropertyName = "generator_device_id")]
        public string Generator_Device_ID { get; private set; }

        [JsonProperty(PropertyName = "ack_client_id")]
        public string Ack_Client_Id { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string ID { get; private set; }

        [JsonProperty(PropertyName = "initial")]
        public bool Initial { get; private set; }

        /// <summary>
        /// Starts as an empty dictionary, so an event without properties still supports lookups.
        /// Readers also check for null, in case the JSON sets it to null.
        /// </summary>
        [JsonProperty(PropertyName = "properties")]
        public Dictionary<string, object> Properties { get; private set; } = new Dictionary<string, object>();

        [JsonProperty(PropertyName = "severity")]
        public int Severity { get; private set; }

        [JsonProperty(PropertyName = "situation_type")]
        public string Situation_Type { get; private set; }

        [JsonProperty(PropertyName = "source_device_id")]
        public string Source_Device_ID { get; private set; }

        [JsonProperty(PropertyName = "source_client_id")]
        public string Source_Client_ID { get; private set; }

        [JsonProperty(PropertyName = "source_user_name")]
        public string Source_User_Name { get; private set; }

        [JsonProperty(PropertyName = "time")]
        public string Time { get; private set; }

        [JsonProperty(PropertyName = "wakeup")]
        public int Wakeup { get; private set; }

        [JsonProperty(PropertyName = "audible_notify")]
        public bool Audible_Notify { get; private set; }

        [JsonProperty(PropertyName = "_embedded")]
        internal SerEventEmbeddedResources EmbeddedResources { get; set; }

        [JsonIgnore]
        public ISerDevice EmbeddedDevice => EmbeddedResources?.SourceDevice;

        /// <summary>
        /// The system the event came from; its managers set it.
        /// </summary>
        [JsonIgnore]
        internal ISerSystemInternal System { get; set; }

        /// <summary>
        /// An explicitly set System wins. Otherwise the client's cached system is used if it
        /// implements the internal interface, and if neither is available this is null.
        /// </summary>
        private ISerSystemInternal OwnerSystem => System ?? Client?.CachedSystem as ISerSystemInternal;

        public bool Acknowledgeable()
        {
            return HasLink(LinkKeys.ACK);
        }

        public async Task<ISerDevice> GetSourceDeviceAsync()
        {
            // An embedded device avoids a request. Otherwise the source_device link is followed,
            // giving null when neither is present.
            return EmbeddedDevice ?? (await ActOnOptionalLinkAsync(LinkKeys.SOURCE_DEVICE,
                async link => (ISerDevice)await Client.GetSerenityResourceAsync<SerDevice>(link))).ValueOrDefault;
        }

        public async Task<List<ISerDataSource>> GetAllAssociatedDataSources()
        {
            var result = new List<ISerDataSource>();
            // The order matters for de-duplication: device sources first, then resources, then the
            // one from properties.
            result.AddRange(await GetDataSourcesFromSourceDevice());
            result.AddRange(await GetDataSourcesFromResources());
            var fromProperties = await GetDataSourceFromProperties();
            if (fromProperties != null)
            {
                result.Add(fromProperties);
            }

            // Keeps the first data source for each ID in the order above. For example, device
            // sources A and B plus resource sources B and C give A, B and C, with B taken from the
            // device.
            return result.GroupBy(ds => ds.ID).Select(g => g.First()).ToList();
        }

        public async Task<List<ISerDataSource>> GetDataSourcesFromSourceDevice()
        {
            var device = await GetSourceDeviceAsync();
            // Both a missing device and a null list from the device become an empty list, so
            // AddRange never receives null.
            return device == null ? new List<ISerDataSource>() : await device.GetDataSourcesAsync() ?? new List<ISerDataSource>();
        }

        public async Task<List<ISerDataSource>> GetDataSourcesFromResources()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.RESOURCES, async link =>
            {
                try
                {
                    // The event resources are read and filtered to the data sources they hold.
                    return (await Client.GetSerenityResourceAsync<SerEventResources>(link)).ToListOfInterfaces<ISerDataSource>();
                }
                catch (Exception ex)
                {
                    // Failures are logged and produce null, which the ?? below turns into an empty
                    // list, as does a missing resources link.
                    Log.DebugException("Failed to get the data sources of the event.", ex);
                    return null;
                }
            })).ValueOrDefault ?? new List<ISerDataSource>();
        }

        public async Task<ISerDataSource> GetDataSourceFromProperties()
        {
            var id = GetDataSourceIdFromProperties();
            // Returns null, without a request, when the property is empty or no owner system is
            // known.
            return string.IsNullOrEmpty(id) || OwnerSystem == null ? null : await OwnerSystem.GetDataSourceAsync(id);
        }

        /// <summary>
        /// The data source of the source device whose index is the alarm index.
        /// </summary>
        public async Task<ISerDataSource> GetDataSourceIdFromAlarmIndex(int alarmIndex)
        {
            // Returns the first data source of the source device whose Index equals alarmIndex, or
            // null when none matches or there is no device.
            return (await GetDataSourcesFromSourceDevice()).FirstOrDefault(ds => ds.Index == alarmIndex);
        }

        public async Task<ISerAccessPoint> GetAccessPointFromProperties()
        {
            var id = GetAccessPointIdFromProperties();
            return string.IsNullOrEmpty(id) || OwnerSystem == null ? null : await OwnerSystem.GetAccessPointAsync(id, false);
        }

        public async Task<ISerAlarmInput> GetAlarmInputFromProperties()
        {
            var id = GetAlarmInputIdFromProperties();
            return string.IsNullOrEmpty(id) || OwnerSystem == null ? null : await OwnerSystem.GetSerAlarmInputAsync(id);
        }

        public string GetDataSourceIdFromProperties() => GetProperty(PropertyKeys.DATA_SOURCE_ID);

        public string GetServiceNameFromProperties() => GetProperty(PropertyKeys.SERVICE_NAME);

        public string GetAccessPointIdFromProperties() => GetProperty(PropertyKeys.ACCESS_POINT_ID);

        public string GetAlarmInputIdFromProperties() => GetProperty(PropertyKeys.ALARM_INPUT_ID);

        public string GetAnalyticBehaviorName() => Properties?.GetAnalyticNameFromProperties();

        public string GetCountThreshold() => Properties?.GetThresholdFromProperties();

        public string GetAnalyticObjectType() => Properties?.GetObjectTypeFromProperties();

        public Task<EventPostResult> AcknowledgeAsync()
        {
            return PostToAckLinkAsync(new SerEventAck());
        }

        public Task<EventPostResult> SilenceAsync(int wakeupDelayInSeconds)
        {
            // The wakeup delay is given in seconds and travels in the silence body.
            return PostToAckLinkAsync(new SerEventSilence { Wakeup = wakeupDelayInSeconds });
        }

        public Task<ISerSituation> GetSituationAsync()
        {
            // The ?? covers both a missing owner system and a null task, always giving an
            // awaitable that yields null.
            return OwnerSystem?.EventManager.GetSituationByType(Situation_Type) ?? Task.FromResult<ISerSituation>(null);
        }

        public Dictionary<string, object> GetModChangesFromProperties() => GetDictionary(PropertyKeys.MOD_CHANGES);

        public Dictionary<string, object> GetModOriginalFromProperties() => GetDictionary(PropertyKeys.MOD_ORIGINAL);

        /// <summary>
        /// On success the event is read again, so UpdatedEvent carries the new ack state.
        /// </summary>
        private async Task<EventPostResult> PostToAckLinkAsync(SerResourceBase body)
        {
            var result = new EventPostResult();
            // Exceptions are logged and swallowed, so the caller only sees result as far as it was
            // filled before the failure.
            await ActOnOptionalLinkAsync(LinkKeys.ACK, async link =>
            {
                try
                {
                    var response = await Client.PostSerenityResourceAsync(link, body);
                    // Success follows the HTTP status alone. UpdatedEvent is read only after
                    // success and only if the event has a self link.
                    result.Success = response.IsSuccessStatusCode;
                    if (result.Success && HasLink("self"))
                    {
                        // Re-read with caching off both ways, so UpdatedEvent reflects the
                        // server's new ack state and no cache keeps it.
                        result.UpdatedEvent = await Client.GetSerenityResourceAsync<SerEvent>(GetLink("self").Value, useCache: false, cacheResults: false);
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException($"Posting {body.Type} for event {ID} failed.", ex);
                }
            });

            return result;
        }

        private string GetProperty(string key)
        {
            // A missing key or null value gives null. Other values are turned into text with
            // ToString, so a numeric id arrives as its decimal string.
            return Properties != null && Properties.TryGetValue(key, out var value) ? value?.ToString() : null;
        }

        private Dictionary<string, object> GetDictionary(string key)
        {
            if (Properties == null || !Properties.TryGetValue(key, out var value) || value == null)
            {
                return null;
            }

            // A JObject is converted directly. Anything else is taken as JSON text and parsed, so
            // a value that is not JSON object text throws from JObject.Parse.
            return value is JObject json ? json.ToObject<Dictionary<string, object>>() : JObject.Parse(value.ToString()).ToObject<Dictionary<string, object>>();
        }
    }

    /// <summary>
    /// A page of events, read from the "events" key.
    /// </summary>
    internal class SerEvents : SerCollectionBase<SerEvent>
    {
        /// <summary>
        /// Shared by all users of the class. readonly fixes only the reference, not the
        /// dictionary's contents.
        /// </summary>
        internal static readonly Dictionary<string, string> DefaultParams = new Dictionary<string, string>();

        [JsonProperty(PropertyName = "events")]
        public override List<SerEvent> Items { get; set; }
    }
}
