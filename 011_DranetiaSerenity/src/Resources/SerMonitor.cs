/*
 * Represents a monitor resource read from JSON. Layout, maximized cell, name and number go through
 * SetTracked; Cells, Id and the embedded data do not. Cell operations find a cell by its Index
 * value and then patch that cell's edit link. The device is read either from the embedded
 * resources or by fetching the device link. RefreshCells refetches the monitor and replaces only
 * its Cells.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Resources.Requests;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Represents a Serenity Monitor
    /// </summary>
    internal class SerMonitor : DirtyTrackingResource, ISerMonitor
    {
        /// <summary>
        /// The array holds interface values; ClientChanged and the PTZ update act only on elements
        /// found here.
        /// </summary>
        [JsonProperty("cells")]
        public ISerMonitorCell[] Cells { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("layout")]
        public CellLayout Layout
        {
            get { return _layout; }
            set { SetTracked(ref _layout, value); }
        }
        private CellLayout _layout;

        [JsonProperty("maximized_cell")]
        public int? MaximizedCell
        {
            get { return _maximizedCell; }
            set { SetTracked(ref _maximizedCell, value); }
        }
        private int? _maximizedCell;

        [JsonProperty("name")]
        public string Name
        {
            get { return _name; }
            set { SetTracked(ref _name, value); }
        }
        private string _name;

        [JsonProperty("number")]
        public int? Number
        {
            get { return _number; }
            set { SetTracked(ref _number, value); }
        }
        private int? _number;

        [JsonProperty(PropertyName = "_embedded")]
        public SerMonitorEmbeddedResources EmbeddedResources { get; set; }

        [JsonProperty(PropertyName = "_last_modified")]
        public DateTime? LastModified { get; set; }

        [JsonIgnore]
        public string DeviceId
        {
            // Returns an empty string rather than null when the response did not embed a device.
            get { return Device?.Id ?? ""; }
        }

        [JsonIgnore]
        protected ISerDevice Device
        {
            // Present only when the monitor was fetched with the device embedded, as
            // SerMonitors.DefaultParams requests.
            get { return EmbeddedResources?.Device; }
        }

        /// <summary>
        /// The fetch task is returned as is, so the catch only sees exceptions thrown before that
        /// task is returned; failures inside the task reach whoever awaits it. With no device link,
        /// a MissingRequiredLinkException is thrown.
        /// </summary>
        public Task<ISerDevice> GetDeviceAsync()
        {
            Exception ex = null;
            string deviceLink;
            if (Links.TryGetValue(LinkKeys.DEVICE, out deviceLink))
            {
                try
                {
                    return Client.GetSerenityResourceAsync<ISerDevice>(deviceLink);
                }
                catch (SerenityException e)
                {
                    ex = e;
                    Log.Error("Error getting monitor device.", e);
                }
            }
            throw ex ?? new MissingRequiredLinkException(LinkKeys.DEVICE);
        }

        public async Task<bool> UpdateCellPtzPropertiesAsync(int cellIndex, int? x, int? y, int? z, double? cropWidth, double? cropHeight)
        {
            bool updated = false;
            // Called outside the try, so an unknown cellIndex surfaces as an
            // ArgumentOutOfRangeException instead of a false result.
            var editLink = GetCellEditLink(cellIndex);
            if (editLink.HasValue())
            {
                try
                {
                    // The request carries only the PTZ and crop values given here; other cell
                    // fields are left out of this patch.
                    var requestObj = new SerPtzPropertiesRequest { X = x, Y = y, Z = z, CropWidth = cropWidth, CropHeight = cropHeight };
                    var httpResponseMessage = await Client.PatchSerenityResourceAsync(editLink, requestObj);
                    // A null response would throw here and land in the general catch, which turns
                    // it into a false result.
                    updated = httpResponseMessage.IsSuccessStatusCode;
                }
                catch (SerenityException se)
                {
                    Log.DebugException("Failed to save cell PTZ properties.", se);
                }
                catch (Exception e)
                {
                    Log.DebugException(e);
                }
            }

            return updated;
        }

        protected override void ClientChanged()
        {
            // Hands the monitor's client to each concrete cell so that cell's SaveAsync can reach
            // the server; other ISerMonitorCell types are skipped.
            Cells.OfType<SerMonitorCell>().ForEach(cell => cell.Client = Client);
        }

        private string GetCellEditLink(int cellIndex)
        {
            var editLink = GetMonitorCell(cellIndex).GetEditLink();
            // Normalizes an empty edit link to null, so the caller's HasValue check skips the
            // patch.
            return editLink.HasValue() ? editLink : null;
        }

        private ISerMonitorCell GetMonitorCell(int cellIndex)
        {
            if (Cells == null)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Matches on the cell's Index property, not on its position in the array; with cells
            // indexed 1, 2 and 3, asking for 0 throws.
            var monitorCell = Cells.FirstOrDefault(cell => cell.Index == cellIndex);
            if (monitorCell == null)
            {
                throw new ArgumentOutOfRangeException($"No cell found with index {cellIndex}");
            }

            return monitorCell;
        }

        public async Task RefreshCells()
        {
            // Fetches this monitor again; only Cells is copied, and the other properties on this
            // instance keep their current values.
            var monitor = await this.GetSelf<SerMonitor>();
            this.Cells = monitor.Cells;
        }

        #region LinkKeys

        /// <summary>
        /// Relation keys looked up in this monitor's Links.
        /// </summary>
        internal static class LinkKeys
        {
            public const string DEVICE = "/dranetia/rel/device";
            public const string MONITOR_LOCK = "/dranetia/rel/monitorlock";
            public const string MONITOR_WALL = "/dranetia/rel/monitorwall";
        }

        #endregion // LinkKeys
    }
}
