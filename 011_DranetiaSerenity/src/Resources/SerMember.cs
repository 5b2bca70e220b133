/*
 * Represents a member system with its connection settings and state, and offers refreshing it,
 * searching its clips and starting exports through its hypermedia links. The RTSP capability
 * arrives as a string and is parsed into ProtocolType flags during deserialization. Each operation
 * looks up its link in Links and sends a request through the shared Client. Failures are reported
 * by logging and returning false, an empty list, or nothing, rather than by throwing. Saving sends
 * a SerEditMemberRequest built from this object.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Phoenix.Interfaces.Streaming;
using System.Net;

namespace Dranetia.Serenity.Resources
{
    internal class SerMember : ModifiableResource, ISerMember
    {
        [JsonProperty(PropertyName = "id")]
        public string ID { get; private set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        [JsonProperty(PropertyName = "username")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "host")]
        public string Host { get; set; }

        [JsonProperty(PropertyName = "state")]
        public MemberState State { get; private set; }
        
        [JsonProperty(PropertyName = "bandwidth")]
        public int Bandwidth { get; set; }

        [JsonProperty(PropertyName = "port")]
        public int Port { get; set; }

        public ProtocolType RtspCapability { get; set; }

        /// <summary>
        /// Write-only target for JSON: each map key found as a substring of the value adds its
        /// flag. For example, "tcp,multicast" gives TCP | Multicast, and null or empty gives None.
        /// Matching is by substring, so separators and order do not matter.
        /// </summary>
        [JsonProperty(PropertyName = "rtsp_capability")]
        internal string RtspCapabilityInternal
        {
            set
            {
                var capability = ProtocolType.None;
                if (!value.IsNullOrEmpty())
                {
                    foreach (var prop in _rtspToProtocolCapabilityMap)
                    {
                        if (value.Contains(prop.Key))
                        {
                            capability |= prop.Value;
                        }
                    }
                }
                RtspCapability = capability;
            }
        }

        /// <summary>
        /// Posts an empty string to the refresh link and returns true on any 2xx status. A missing
        /// link, a non-success status or any exception, including one from a null response, gives
        /// false.
        /// </summary>
        public async Task<bool> RefreshMemberSystem()
        {
            try
            {
                string link;
                if (Links.TryGetValue("/dranetia/rel/refresh", out link))
                {
                    var response = await Client.PostSerenityResourceAsync(link, string.Empty);
                    if (response.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    Log.Debug("RefreshMemberSystem Failed.");

                }
            }
            catch (Exception e)
            {
                Log.DebugException("RefreshMemberSystem Failed.", e);
            }
            return false;
        }

        /// <summary>
        /// Returns the clips newest first and never returns null: a missing link or a failed
        /// request gives an empty list. Times are sent in the Serenity UTC string format, and a
        /// null dataSourceID leaves the data source filter out.
        /// </summary>
        public async Task<IList<ISerClip>> GetClipsAsync(ClipType type, DateTime startTimeUTC, DateTime endTimeUTC, string dataSourceID)
        {
            var results = new List<ISerClip>();
            string link;
            if (Links.TryGetValue("/dranetia/rel/clips", out link))
            {               
                var parameters = new Dictionary<string, string>();
                parameters["sort"] = "start_time-desc";
                if(type != ClipType.All)
                {
                    // The event filter is omitted for All, so all clip types match.
                    parameters["event"] = type.ToString();
                }
                parameters["search_start_time"] = startTimeUTC.ToSerenityUTCString();
                parameters["search_end_time"] = endTimeUTC.ToSerenityUTCString();
                if(dataSourceID != null)
                {
                    parameters["data_source_id"] = dataSourceID;
                }

                try
                {
                    var clipResults = await Client.GetSerenityResourceAsync<SerClips>(link, parameters, forceEmbeded:true);
                    if (clipResults != null)
                    {
                        // The items are copied into a new list, and each clip gets this member's
                        // Client before being returned as ISerClip.
                        var clipList = new List<SerClip>(clipResults.Items);
                        for (int i = 0; i < clipList.Count; i++)
                        {
                            //for each clip, set the client that generated it.
                            clipList[i].Client = Client;
                        }

                        results.AddRange(clipList);
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("GetClipsAsync Failed.", e);
                }
            }
            else
            {
                Log.Debug("Error: GetClipsAsync Link /dranetia/rel/clips was not found");
            }

            return results;
        }

        /// <summary>
        /// Counts 200 OK and 201 Created as success. The task completes normally either way, so
        /// callers cannot tell from it whether the export was created; failures are only logged.
        /// </summary>
        public async Task CreateExport(ExportType format, string datasourceId, DateTime startTimeUTC, DateTime endTimeUTC, string comment)
        {
            string link;
            if(Links.TryGetValue("/dranetia/rel/exports", out link))
            {
                var request = new SerExportRequest(Client, datasourceId, startTimeUTC, endTimeUTC, comment, format);
                var result = await Client.PostSerenityResourceAsync(link, request);
                if(result == null || result.StatusCode != HttpStatusCode.OK && result.StatusCode != HttpStatusCode.Created)
                {
                    Log.Debug("ERROR! CreateExport Failed: " + result?.ReasonPhrase);
                }
            }
            else
            {
                Log.Debug("Error: CreateExport Link: /dranetia/rel/add_export was not found");
            }
        }

        protected override object GetEditResource()
        {
            return new SerEditMemberRequest(this);
        }

        /// <summary>
        /// Exceptions come back as a failed SerenityResponse carrying the exception, so callers
        /// check the response instead of catching.
        /// </summary>
        public override async Task<SerenityResponse> SaveAsync()
        {
            try
            {
                //PATCH expects a full resource, due to this, we put the data in an object which is different than the one that was requested
                return await SaveAsyncCore(GetEditResource());
            }
            catch(Exception e)
            {
                return new SerenityResponse(false, e);
            }
        }

        /// <summary>
        /// Substring-to-flag table used by RtspCapabilityInternal. Because it is static, it is
        /// initialized before any instance is deserialized.
        /// </summary>
        private static readonly Dictionary<string, ProtocolType> _rtspToProtocolCapabilityMap = new Dictionary<string, ProtocolType>
        {
            {"tcp", ProtocolType.TCP},
            {"udp", ProtocolType.UDP},
            {"multicast", ProtocolType.Multicast}
        };
    }
}
