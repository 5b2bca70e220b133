/*
 * Represents one cell of a monitor, with tracked setters for its source, playback and PTZ values.
 * Time is compared at millisecond precision, so sub-millisecond jitter does not count as a change.
 * SaveAsync first resets the cell when it has no data source, then builds and saves the edit
 * resource.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Serenity.Interfaces;
using System;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerMonitorCell : DirtyTrackingResource, ISerMonitorCell
    {
        [JsonProperty("data_source_id")]
        public string DataSourceId
        {
            get { return _dataSourceId; }
            set { SetTracked(ref _dataSourceId, value); }
        }
        private string _dataSourceId;

        [JsonProperty("index")]
        public int Index
        {
            // Not tracked; it identifies the cell and is what SerMonitor matches on.
            get; set;
        }

        [JsonProperty("speed")]
        public double Speed
        {
            get { return _speed; }
            set { SetTracked(ref _speed, value); }
        }
        private double _speed;

        [JsonProperty("time")]
        public DateTime? Time
        {
            get { return _time; }
            // For example, setting 10:00:00.1234 when the cell holds 10:00:00.1237 is treated as
            // unchanged.
            set { SetTracked(ref _time, value, comparer: NullableDateTimeEqualityWithMsPrecision.INSTANCE); }
        }
        private DateTime? _time;

        [JsonProperty("time_anchor")]
        public DateTime? TimeAnchor { get; private set; }

        [JsonProperty("crop_width")]
        public double? CropWidth
        {
            get { return _cropWidth; }
            set { SetTracked(ref _cropWidth, value); }
        }
        private double? _cropWidth;

        [JsonProperty("crop_height")]
        public double? CropHeight
        {
            get { return _cropHeight; }
            set { SetTracked(ref _cropHeight, value); }
        }
        private double? _cropHeight;

        [JsonProperty("x")]
        public int? X
        {
            get { return _x; }
            set { SetTracked(ref _x, value); }
        }
        private int? _x;

        [JsonProperty("y")]
        public int? Y
        {
            get { return _y; }
            set { SetTracked(ref _y, value); }
        }
        private int? _y;

        [JsonProperty("z")]
        public int? Z
        {
            get { return _z; }
            set { SetTracked(ref _z, value); }
        }
        private int? _z;

        public string GetEditLink() => EditLink;

        // Rules
        private void ValidateCellData()
        {
            // A null or empty data source resets the cell: the speed becomes 1.0 and every other
            // field becomes null. An empty id is stored as null, and each reset goes through the
            // tracked setters.
            if (DataSourceId.IsNullOrEmpty())
            {
                DataSourceId = null;
                Time = null;
                Speed = 1.0;
                X = null;
                Y = null;
                Z = null;
                CropHeight = null;
                CropWidth = null;
            }
        }

        #region Resource override

        public override async System.Threading.Tasks.Task<SerenityResponse> SaveAsync()
        {
            try
            {
                // Validation runs first so the reset values are in place before the edit resource
                // is built.
                ValidateCellData();
                object editResource = GetEditResource();
                return await SaveAsyncCore(editResource, false);
            }
            catch (Exception e)
            {
                // Every exception here is logged and returned as a failed SerenityResponse, so
                // callers inspect the response rather than catch.
                Log.DebugException(e);
                return new SerenityResponse(false, e, null);
            }
        }
        #endregion // Resource override
    }
}
