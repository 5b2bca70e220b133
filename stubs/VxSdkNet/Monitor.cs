// Stand-in for the video server SDK VxSdkNet (not served): a video wall monitor of the in-memory
// server; its layout decides how many cells it has, and each cell shows one data source.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace VxSdkNet
{
    public class Monitor
    {
        public enum Layouts
        {
            L1x1,
            L1x2,
            L2x1,
            L2x2,
            L2x3,
            L3x2,
            L3x3,
            L4x3,
            L4x4,
            L5x5,
            Lvp1p12,
            Lvp2p8,
            Lvp3p4,
            Lvp1p5,
            Lvp1p7,
            Lvp12p1,
            Lvp8p2,
            Lvp1p1p4,
            LvpOneByFourTall,
            LvpOneByFourWide,
            MonitorWallCompatibility
        }

        // Cells of each layout, in the order of Layouts.
        private static readonly int[] CellCounts = { 1, 2, 2, 4, 6, 6, 9, 12, 16, 25, 13, 10, 7, 6, 8, 13, 10, 6, 5, 5, 1 };

        [JsonProperty] private Layouts _layout;

        [JsonProperty] public int Number { get; internal set; }
        [JsonProperty] public List<MonitorCell> MonitorCells { get; internal set; } = new List<MonitorCell>();

        /// <summary>Setting it gives the monitor the cells of the new layout; the first cells keep what they show.</summary>
        public Layouts Layout
        {
            get { return _layout; }
            set
            {
                _layout = value;
                FitCells();
            }
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            FitCells();
        }

        private void FitCells()
        {
            var count = CellCounts[(int)_layout];
            if (MonitorCells.Count > count)
            {
                MonitorCells.RemoveRange(count, MonitorCells.Count - count);
            }

            while (MonitorCells.Count < count)
            {
                MonitorCells.Add(new MonitorCell());
            }
        }
    }

    public class MonitorCell
    {
        /// <summary>The data source shown; null when the cell is empty.</summary>
        [JsonProperty] public string DataSourceId { get; set; }
        /// <summary>Playback time in UTC; MinValue shows live video.</summary>
        [JsonProperty] public DateTime Time { get; set; }

        public Results.Value Disconnect()
        {
            DataSourceId = null;
            Time = DateTime.MinValue;
            return Results.Value.Success;
        }
    }
}
