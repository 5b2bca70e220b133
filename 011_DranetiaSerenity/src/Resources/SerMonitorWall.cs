/*
 * Monitor wall resource: id, name, monitor positions and an "_embedded" monitors collection are
 * deserialized, while monitors and cell selections are fetched on demand through the wall's links.
 * GetMonitorsAsync follows the monitors link and hands the wall's Client to each monitor.
 * Selection updates first fetch a SerMonitorWallSelections from the selections link and then
 * delegate to it. SaveAsync builds a SerEditMonitorWallRequest from this wall and passes it to the
 * base SaveAsyncCore.
 */
namespace Dranetia.Serenity.Resources
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.Common.Model;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Transport;
    using Dranetia.Serenity.Resources.Custom;
    using Dranetia.Serenity.Resources.Requests;
    using Dranetia.Serenity.Utils;

    using Newtonsoft.Json;

    internal class SerMonitorWall : ModifiableResource, ISerMonitorWall
    {
        #region Construction
        public SerMonitorWall()
        {
            // Positions starts as null, so a wall whose JSON has no "positions" key keeps null
            // rather than an empty list.
            Positions = null;
        }
        #endregion

        #region ISerMonitorWall
        /// <inheritdoc/>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <inheritdoc/>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <inheritdoc/>
        [JsonProperty(PropertyName = "positions")]
        public IList<ISerMonitorPosition> Positions { get; set; }

        /// <inheritdoc/>
        public async Task<IList<ISerMonitor>> GetMonitorsAsync()
        {
            try
            {
                string monitorsLink;
                // Every failure path ends in null: no monitors link, a null or empty collection,
                // or an exception that is logged below.
                if (Links.TryGetValue(LinkKeys.MONITORS, out monitorsLink))
                {
                    var monitors = await Client.GetSerenityResourceAsync<SerMonitors>(monitorsLink);
                    if (monitors != null && monitors.Items != null && monitors.Items.Count > 0)
                    {
                        List<ISerMonitor> result = new List<ISerMonitor>();

                        foreach (SerMonitor monitor in monitors.Items)
                        {
                            // Each monitor is given the wall's Client before being returned, so
                            // calls made through a monitor use the same client.
                            monitor.Client = Client;
                            result.Add(monitor);
                        }
                        return result;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.DebugException("Unable to get monitors currently associated with this monitorWall.", ex);
            }

            return null;
        }

        /// <inheritdoc/>
        public ISerMonitorPosition GetNewSerMonitorPosition(string monitorId, SerRect position)
        {
            return new SerMonitorPosition(monitorId, position);
        }

        /// <inheritdoc/>
        public async Task<bool> UpdateMonitorCellSelection(int? monitorIndex, int? cellIndex, MonitorCellInputMode inputMode)
        {
            // Stays false when the selections cannot be loaded; otherwise the result comes from
            // the selections resource.
            bool success = false;

            SerMonitorWallSelections selections = await this.GetSerMonitorWallSelections();
            if (selections != null)
            {
                success = await selections.UpdateMonitorCellSelection(monitorIndex, cellIndex, inputMode);
            }

            return success;
        }

        /// <inheritdoc/>
        public async Task<IList<ISerMonitorSelection>> GetMonitorWallCellSelections()
        {
            // Returns null if the selections resource could not be fetched.
            return (await this.GetSerMonitorWallSelections())?.Selections;
        }

        /// <summary>
        /// Used by both the update and read paths. Returns null when the selections link is absent
        /// or the request throws.
        /// </summary>
        private async Task<SerMonitorWallSelections> GetSerMonitorWallSelections()
        {
            SerMonitorWallSelections result = null;

            try
            {
                string link;
                if (Links.TryGetValue(LinkKeys.SELECTIONS, out link))
                {
                    result = await this.Client.GetSerenityResourceAsync<SerMonitorWallSelections>(link);
                }
            }
            catch (System.Exception ex)
            {
                Log.DebugException("Unable to get monitor cell selections for this monitorWall " + Name + ".", ex);
            }

            return result;
        }

        /// <inheritdoc />
        public override async Task<SerenityResponse> SaveAsync()
        {
            var request = new SerEditMonitorWallRequest(this);
            return await base.SaveAsyncCore(request);
        }
        #endregion ISerMonitorWall

        #region Serialized Properties
        /// <summary>
        /// The embedded monitors come with the wall itself, so EmbeddedMonitors needs no extra
        /// request, unlike GetMonitorsAsync. It returns null if any level of the embedded chain is
        /// missing.
        /// </summary>
        [JsonProperty(PropertyName = "_embedded")]
        public SerMonitorWallEmbeddedResources EmbeddedResources { get; set; }

        /// <inheritdoc/>
        public IList<ISerMonitor> EmbeddedMonitors
           => this.EmbeddedResources?.Monitors?.Items?.Cast<ISerMonitor>().ToList();
        #endregion Serialized Properties

        #region Link Keys
        /// <summary>
        /// Relation keys looked up in Links.
        /// </summary>
        internal static class LinkKeys
        {
            public const string DELETE = "/dranetia/rel/delete";

            public const string MONITORS = "/dranetia/rel/monitors";

            public const string SELECTIONS = "/dranetia/rel/selections";
        }
        #endregion
    }

    /// <summary>
    /// Holds the "_embedded" block; its one property is keyed by the monitors relation name.
    /// </summary>
    internal class SerMonitorWallEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/monitors")]
        public SerMonitors Monitors { get; set; }
    }
}
