/*
 * Configuration resources of a server system: storage settings, cluster settings, password policy
 * and user roles. Each resource reaches related endpoints by looking up relation keys among its
 * links. ActOnOptionalLinkAsync runs a request only when the link is present and otherwise gives
 * an empty option, which the methods turn into null, false or a failure response. The cluster and
 * auth senders catch SerenityException and return its message in a response object instead of
 * throwing. The cluster senders also flag a refusal caused by the database hosts field.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// The storage (recording) settings of a device; retention and pruning are in hours.
    /// </summary>
    internal class SerConfigVxStorage : ModifiableResource, ISerConfigVxStorage
    {
        [JsonProperty(PropertyName = "gap_filler")]
        public bool? GapFiller { get; set; }

        [JsonProperty(PropertyName = "gap_filler_attempts")]
        public int? GapFillerAttempts { get; set; }

        [JsonProperty(PropertyName = "gap_filler_downloads")]
        public int? GapFillerDownloads { get; set; }

        [JsonProperty(PropertyName = "gap_filler_interval")]
        public int? GapFillerInterval { get; set; }

        [JsonProperty(PropertyName = "max_outbound_bitrate")]
        public int? MaxOutboundBitrate { get; set; }

        [JsonProperty(PropertyName = "retention_limit")]
        public int RetentionLimit { get; set; }

        [JsonProperty(PropertyName = "pruning_threshold")]
        public int? PruningThreshold { get; set; }

        [JsonProperty(PropertyName = "video_stream_source")]
        public VideoStreamSourceType VideoStreamSource { get; set; }

        [JsonProperty(PropertyName = "video_stream_source2")]
        public VideoStreamSourceType? VideoStreamSource2 { get; set; }

        [JsonProperty(PropertyName = "xcast")]
        public string XCast { get; set; }

        /// <summary>
        /// The options the server's limits allow for the stream source.
        /// </summary>
        [JsonIgnore]
        public List<VideoStreamSourceType> VideoStreamSourceSupportedTypes =>
            GetLimit(nameof(VideoStreamSource))?.Options?
                .Select(option => ToStreamSource(option?.ToString()))
                .Where(option => option.HasValue).Select(option => option.Value).ToList()
            ?? new List<VideoStreamSourceType>();

        /// <summary>
        /// The second stream source counts as supported as soon as the server sent any limit for
        /// it; the limit's content is not checked.
        /// </summary>
        [JsonIgnore]
        public bool IsVideoStreamSource2Supported => GetLimit(nameof(VideoStreamSource2)) != null;

        /// <summary>
        /// The text is quoted as a JSON string and deserialized, so the enum's JSON name mapping is
        /// used rather than a plain parse. A text that matches no value raises a JsonException and
        /// gives null, and the list above drops those nulls.
        /// </summary>
        private static VideoStreamSourceType? ToStreamSource(string text)
        {
            try
            {
                return JsonConvert.DeserializeObject<VideoStreamSourceType>(JsonConvert.ToString(text));
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// The cluster settings of a system and the requests that set a cluster up.
    /// </summary>
    internal class SerConfigVxCluster : ModifiableResource, ISerConfigVxCluster
    {
        /// <summary>
        /// Relation keys of the links this cluster resource may carry. A missing link makes the
        /// matching method return null, false or a failure.
        /// </summary>
        internal static class LinkKeys
        {
            internal const string LDAP = "/dranetia/rel/ldap";
            internal const string TIME = "/dranetia/rel/time";
            internal const string NODE = "/dranetia/rel/node";
            internal const string VALIDATE_PATH = "/dranetia/rel/validate_path";
        }

        [JsonProperty(PropertyName = "availability_mode")]
        public ClusterAvailabilityMode? AvailabilityMode { get; set; }

        [JsonProperty(PropertyName = "mg_transcast")]
        public string MgTranscast { get; set; }

        [JsonProperty(PropertyName = "enable_vxs_stream_proxy")]
        public bool? EnableVxsStreamProxy { get; set; }

        [JsonProperty(PropertyName = "export_path")]
        public string ExportPath { get; set; }

        [JsonProperty(PropertyName = "export_path_enabled")]
        public bool? ExportPathEnabled { get; set; }

        [JsonProperty(PropertyName = "export_path_password")]
        public string ExportPathPassword { get; set; }

        [JsonProperty(PropertyName = "export_path_username")]
        public string ExportPathUsername { get; set; }

        [JsonProperty(PropertyName = "node_license_limit")]
        public int? NodeLicenseLimit { get; set; }

        [JsonProperty(PropertyName = "nodes")]
        public IList<ISerConfigVxNode> Nodes { get; set; }

        [JsonProperty(PropertyName = "status")]
        public VxConfigStatus Status { get; set; }

        [JsonProperty(PropertyName = "vxcore_vip")]
        public string VxCoreVIP { get; set; }

        [JsonProperty(PropertyName = "vxmg_vip")]
        public string VxMediaGatewayVIP { get; set; }

        /// <summary>
        /// Reads the LDAP configuration fresh, bypassing the cache. If there is no LDAP link, it
        /// returns null.
        /// </summary>
        public async Task<ISerConfigLdap> GetLdapConfigAsync()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.LDAP,
                async link => (ISerConfigLdap)await Client.GetSerenityResourceAsync<SerConfigLdap>(link, useCache: false))).ValueOrDefault;
        }

        /// <summary>
        /// Reads the time configuration fresh, bypassing the cache. If there is no time link, it
        /// returns null.
        /// </summary>
        public async Task<ISerConfigTime> GetConfigTimeAsync()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.TIME,
                async link => (ISerConfigTime)await Client.GetSerenityResourceAsync<SerConfigTime>(link, useCache: false))).ValueOrDefault;
        }

        /// <summary>
        /// Sets the cluster up: the configuration is saved through the edit link.
        /// </summary>
        public Task<ConfigResponse> SetNewConfig(ClusterAvailabilityMode availabilityMode, IList<string> hosts, IList<string> vxdbNodes,
            string mgTranscast, string vxCoreVIP, string vxMediaGatewayVIP)
        {
            // vxdbNodes goes into DatabaseHosts, the field whose refusal SendConfigAsync reports
            // as a missing database node.
            var config = new SerNewConfigVxCluster
            {
                AvailabilityMode = availabilityMode,
                Hosts = hosts,
                DatabaseHosts = vxdbNodes,
                MgTranscast = mgTranscast,
                VxCoreVIP = vxCoreVIP,
                VxMediaGatewayVIP = vxMediaGatewayVIP
            };

            // Goes through SendConfigAsync, so a server refusal comes back as a ConfigResponse
            // instead of an exception.
            return SendConfigAsync(() => SaveAsyncCore(config, true));
        }

        public Task<ConfigResponse> AddNewNodes(IList<string> nodes, IList<string> vxdb)
        {
            return SendConfigAsync(async () =>
            {
                var link = GetLink(LinkKeys.NODE);
                // Without a node link, no request is made and a failed response names the missing
                // relation.
                if (!link.HasValue)
                {
                    return new SerenityResponse(false) { Message = $"The cluster has no {LinkKeys.NODE} link." };
                }

                // Posts the new hosts and database hosts to the node link.
                return new SerenityResponse(true, null,
                    await Client.PostSerenityResourceAsync(link.Value, new SerNewConfigVxNodes { Hosts = nodes, DatabaseHosts = vxdb }));
            });
        }

        public async Task<bool> ValidateNetworkStoragePath(string path, string username = null, string password = null)
        {
            // Without a validate link, the result is false and no request is made.
            return (await ActOnOptionalLinkAsync(LinkKeys.VALIDATE_PATH, async link =>
            {
                var response = await Client.PostSerenityResourceAsync(link, new SerNetworkStorageInfo { Path = path, Username = username, Password = password });
                // True only when the request succeeds and the body parses to a boolean resource
                // whose value is true. A missing Data or a false value both count as false.
                return response.IsSuccessStatusCode && (await Client.ParseResponse<SerResourceBoolean>(response)).Data?.Value == true;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Saves the modified settings through the base class's SaveAsync.
        /// </summary>
        public Task<SerenityResponse> SaveConfigAsync()
        {
            return SaveAsync();
        }

        /// <summary>
        /// A refusal for want of a database node is told apart, so the caller can ask for one.
        /// </summary>
        private static async Task<ConfigResponse> SendConfigAsync(Func<Task<SerenityResponse>> send)
        {
            try
            {
                // The flag is set only when the response names DatabaseHosts as its error field. A
                // failure on another field, or one with no field, leaves it false.
                var response = await send();
                return new ConfigResponse
                {
                    IsSuccess = response.IsSuccess,
                    Message = response.Message,
                    IsFailureDueToNotSupplyingVxDatabaseNode = response.ErrorField == SerNewConfigVxCluster.Fields.DatabaseHosts
                };
            }
            catch (SerenityException ex)
            {
                // IsSuccess is left at false. The server error's field, if there is one, decides
                // the database-node flag the same way as in the response path.
                return new ConfigResponse
                {
                    Message = ex.Message,
                    IsFailureDueToNotSupplyingVxDatabaseNode = ex.SerenityError?.Field == SerNewConfigVxCluster.Fields.DatabaseHosts
                };
            }
        }
    }

    /// <summary>
    /// The password policy of a system, and the first user and password of a new system.
    /// </summary>
    internal class SerConfigAuth : ModifiableResource, ISerConfigAuth
    {
        /// <summary>
        /// Relation keys of the links through which the first user and the password are set.
        /// </summary>
        internal static class LinkKeys
        {
            internal const string USER = "/dranetia/rel/user";
            internal const string PASSWORD = "/dranetia/rel/password";
        }

        [JsonProperty(PropertyName = "password_expiration_enabled")]
        public bool PasswordExpirationEnabled { get; set; }

        [JsonProperty(PropertyName = "password_expiration_days")]
        public int PasswordExpirationDays { get; set; }

        /// <summary>
        /// Tells callers whether SetUser can do anything; without the link, SetUser returns a
        /// failure and makes no request.
        /// </summary>
        [JsonIgnore]
        public bool HasEditUserLink => HasLink(LinkKeys.USER);

        [JsonIgnore]
        public bool HasEditPasswordLink => HasLink(LinkKeys.PASSWORD);

        public Task<ConfigAuthResponse> SetPassword(string newPassword)
        {
            // The new password is sent to the password link. The meaning of the false argument is
            // not shown here.
            return PostAsync(LinkKeys.PASSWORD, new SerNewPasswordRequest(false, newPassword));
        }

        public Task<ConfigAuthResponse> SetUser(ISerNewUser newUser)
        {
            return PostAsync(LinkKeys.USER, newUser);
        }

        /// <summary>
        /// With no link, returns a failure naming the relation and makes no request. An HTTP error
        /// gives IsSuccess false with the reason phrase. A SerenityException gives its message.
        /// Other exceptions are not caught and reach the caller.
        /// </summary>
        private async Task<ConfigAuthResponse> PostAsync(string rel, object body)
        {
            return (await ActOnOptionalLinkAsync(rel, async link =>
            {
                try
                {
                    var response = await Client.PostSerenityResourceAsync(link, body);
                    // The reason phrase becomes the Message on success as well as on failure.
                    return new ConfigAuthResponse { IsSuccess = response.IsSuccessStatusCode, Message = response.ReasonPhrase };
                }
                catch (SerenityException ex)
                {
                    return new ConfigAuthResponse { Message = ex.Message };
                }
            })).ValueOr(new ConfigAuthResponse { Message = $"The configuration has no {rel} link." });
        }
    }

    /// <summary>
    /// The roles of a user, added and removed through the user's auth resource.
    /// </summary>
    internal class SerUserAuth : SerResourceBase, ISerUserAuth
    {
        internal static class LinkKeys
        {
            internal const string LINK = "/dranetia/rel/link";
            internal const string UNLINK = "/dranetia/rel/unlink";
        }

        /// <summary>
        /// AddRole and RemoveRole differ only in the relation they post to: link to add, unlink to
        /// remove.
        /// </summary>
        public Task<bool> AddRole(string roleId)
        {
            return PostRoleAsync(LinkKeys.LINK, roleId);
        }

        public Task<bool> RemoveRole(string roleId)
        {
            return PostRoleAsync(LinkKeys.UNLINK, roleId);
        }

        /// <summary>
        /// A missing link, an HTTP failure and any exception all give false; exceptions are also
        /// logged at debug level. The caller therefore cannot tell these causes apart from the
        /// result.
        /// </summary>
        private async Task<bool> PostRoleAsync(string rel, string roleId)
        {
            return (await ActOnOptionalLinkAsync(rel, async link =>
            {
                try
                {
                    // The body is a list holding one reference, the role id with the type "Role".
                    var refs = new SerResourceRefs { Value = new List<SerResourceRef> { new SerResourceRef(roleId, "Role") } };
                    return (await Client.PostSerenityResourceAsync(link, refs)).IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    Log.DebugException($"Posting to {rel} of the user's roles failed.", ex);
                    return false;
                }
            })).ValueOrDefault;
        }
    }
}
