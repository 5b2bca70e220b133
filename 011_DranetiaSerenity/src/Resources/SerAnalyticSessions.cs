/*
 * Holds the analytic sessions read from "analytic_sessions" and creates new ones through the add
 * link. Creation posts the new session, takes the Location header of a successful reply, fetches
 * the created resource and hands back its id. The same link key also serves as the permission
 * check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerAnalyticSessions
        : SerCollectionBase<SerAnalyticSession>, ISerAnalyticSessions
    {
        internal static class LinkKeys
        {
            public const string ADD_AnalyticSession = "/dranetia/rel/add_analytic_session";
        }

        [Newtonsoft.Json.JsonProperty(PropertyName = "analytic_sessions")]
        public override List<SerAnalyticSession> Items { get; set; }
        
        public IList<ISerAnalyticSession> AnalyticSessions
        {
            get
            {
                return (Items ?? new List<SerAnalyticSession>()).Cast<ISerAnalyticSession>().ToList();
            }
        }
        

        /// <summary>
        /// The id is passed out through the captured variable, not the call's result. It stays
        /// empty unless the post succeeds, a Location comes back and the fetched resource has an
        /// id. Exceptions are logged at debug level and also leave it empty.
        /// </summary>
        public async Task<string> CreateNewAnalyticSession(ISerNewAnalyticSession NewAnalyticSession)
        {
            string newAnalyticSessionId = string.Empty;

            await ActOnOptionalLinkAsync(LinkKeys.ADD_AnalyticSession, async link =>
            {
                var success = false;
                try
                {
                    var response = await Client.PostSerenityResourceAsync(link, NewAnalyticSession);
                    success = response.IsSuccessStatusCode;
                    if (success)
                    {
                        var location = response.Headers?.Location?.ToString() ?? string.Empty;
                        if (!string.IsNullOrEmpty(location))
                        {
                            var resource = await Client.GetSerenityResourceAsync<SerAnalyticSession>(location);
                            newAnalyticSessionId = resource?.Id ?? string.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to create a new analytic session.", ex);
                }
                return success;
            });

            return newAnalyticSessionId;
        }
        
        public bool HasAddAnalyticSessionPermission => HasPermission(LinkKeys.ADD_AnalyticSession);

        private bool HasPermission(string permission)
        {
            // A permission counts as granted only when the server listed that link; a null Links
            // map means none is granted.
            if (Links != null && Links.ContainsKey(permission))
            {
                return true;
            }

            return false;
        }
    }
}
