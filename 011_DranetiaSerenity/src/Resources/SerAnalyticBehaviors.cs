using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Collection of analytic behaviors; the Links it inherits decide which actions the logged-in
    /// user may take.
    /// </summary>
    class SerAnalyticBehaviors : SerCollectionBase<SerAnalyticBehavior>, ISerAnalyticBehaviors
    {
        /// <summary>
        /// A list of all the analytic behaviors in the system.
        /// </summary>
        [JsonProperty(PropertyName = "analytic_behaviors")]
        public override List<SerAnalyticBehavior> Items { get; set; }
        /// <summary>
        /// A list of all the analytic behaviors in the system.
        /// </summary>
        public IList<ISerAnalyticBehavior> AnalyticBehaviors => Items?.Cast<ISerAnalyticBehavior>().ToList() ?? new List<SerAnalyticBehavior>().Cast<ISerAnalyticBehavior>().ToList();

        /// <summary>
        /// Add a new analytic behavior to the system.
        /// </summary>
        /// <param name="analyticBehavior">The analytic behavior to create.</param>
        /// <returns>The analytic behavior ID on success, else empty string.</returns>
        public async Task<string> CreateNewAnalyticBehavior(ISerNewAnalyticBehavior NewAnalyticBehavior)
        {
            var newAnalyticBehaviorId = string.Empty;

            // If the add link is absent the callback never runs and the result stays empty, so
            // callers cannot tell a missing permission from a failed request.
            await ActOnOptionalLinkAsync<bool>(
                LinkKeys.ADD_AnalyticBehavior,
                async link =>
                {
                    var success = false;
                    try
                    {
                        // Any exception here, from the post or the follow-up fetch, is logged and
                        // swallowed, so the caller only ever sees an empty identifier.
                        var response = await
                            Client.PostSerenityResourceAsync(link, NewAnalyticBehavior);
                        success = response.IsSuccessStatusCode;

                        // parse the id from the response header
                        if (success)
                        {
                            // The server returns the new resource's location rather than its ID,
                            // so the resource is fetched again to read the identifier.
                            var locationStr = response.Headers?.Location?.ToString() ?? string.Empty;
                            if (!string.IsNullOrEmpty(locationStr))
                            {
                                var newAnalyticBehavior =
                                await Client.GetSerenityResourceAsync<SerAnalyticBehavior>(locationStr);
                                // A successful post whose fetch returns null still yields an empty
                                // string.
                                newAnalyticBehaviorId = newAnalyticBehavior?.Id ?? string.Empty;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.DebugException("Failed to create a new analytic behavior.", ex);
                    }

                    return success;
                });

            return newAnalyticBehaviorId;
        }

        /// <summary>
        /// Do we have permission to add an analytic behavior to the system?
        /// </summary>
        public bool HasAddAnalyticBehaviorPermission => HasPermission(LinkKeys.ADD_AnalyticBehavior);

        /// <summary>
        /// Does the logged in user have proper permissions to access the specified link?
        /// </summary>
        private bool HasPermission(string permission)
        {
            // Permission is inferred from the presence of the link key alone; its value is never
            // inspected.
            if (Links != null && Links.ContainsKey(permission))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A static class that defines all of the link keys related to the analytic behavior object.
        /// </summary>
        internal static class LinkKeys
        {
            /// <summary>
            /// Permission to add a new analytic behavior to the system.
            /// </summary>
            public const string ADD_AnalyticBehavior = "/dranetia/rel/add_analytic_behavior";
        }
    }
}
