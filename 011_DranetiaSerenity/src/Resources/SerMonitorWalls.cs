/*
 * Collection of monitor walls read from a "monitor_walls" JSON array. CreateNewMonitorWall posts a
 * new wall to the add link, follows the Location header of a successful reply to fetch the created
 * wall, and returns its Id. HasAddMonitorWallPermission treats the presence of the add link as the
 * permission.
 */
namespace Dranetia.Serenity.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Transport;

    using Newtonsoft.Json;

    internal class SerMonitorWalls : SerCollectionBase<SerMonitorWall>, ISerMonitorWalls
    {
        // Declared to change the JsonPropertyAttributes
        [JsonProperty(PropertyName = "monitor_walls")]
        public override List<SerMonitorWall> Items { get; set; }

        #region ISerMonitorWalls
        /// <inheritdoc />
        public IList<ISerMonitorWall> MonitorWalls => Items?.Cast<ISerMonitorWall>().ToList() ?? new List<ISerMonitorWall>();

        /// <summary>
        /// Empty new-wall object for callers to name and pass to CreateNewMonitorWall.
        /// </summary>
        public ISerNewMonitorWall GetSerNewMonitorWall()
        {
            return new SerNewMonitorWall();
        }

        /// <summary>
        /// Create a new ISerMonitorWall on the Serenity Server
        /// </summary>
        /// <param name="monitorWall">ISerNewMonitorWall to add</param>
        public async Task<string> CreateNewMonitorWall(ISerNewMonitorWall monitorWall)
        {
            // Returned empty for a missing link, a failed post, no Location header, a null fetch
            // result or a swallowed exception. Only a full round trip fills it, from inside the
            // lambda.
            string newMonitorWallId = string.Empty;

            await this.ActOnOptionalLinkAsync<bool>(LinkKeys.ADD_MONITORWALL, async (string link) =>
            {
                bool success = false;
                try
                {
                    var msg = await Client.PostSerenityResourceAsync(link, monitorWall);

                    success = msg.IsSuccessStatusCode;
                    if (success)
                    {
                        // Null headers and a missing Location both become the empty string, which
                        // skips the follow-up fetch.
                        string newMonitorWallLink = msg.Headers?.Location?.ToString() ?? string.Empty;
                        if (!string.IsNullOrEmpty(newMonitorWallLink))
                        {
                            SerMonitorWall newMonitorWall = await Client.GetSerenityResourceAsync<SerMonitorWall>(newMonitorWallLink);
                            newMonitorWallId = newMonitorWall?.Id ?? string.Empty;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // If only the follow-up fetch throws, success is already true but the ID stays
                    // empty.
                    Log.DebugException("Failed to create a new monitor wall.", ex);
                }

                return success;
            });

            return newMonitorWallId;
        }

        public bool HasAddMonitorWallPermission => this.HasPermission(LinkKeys.ADD_MONITORWALL);

        /// <summary>
        /// True only when Links is non-null and contains the relation key.
        /// </summary>
        private bool HasPermission(string permission)
        {
            if (this.Links != null && this.Links.ContainsKey(permission))
            {
                return true;
            }

            return false;
        }
        #endregion ISerMonitorWalls

        internal static class LinkKeys
        {
            public const string ADD_MONITORWALL = "/dranetia/rel/add_monitor_wall";
        }
    }
}
