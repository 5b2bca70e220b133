/*
 * JSON shapes for a monitor wall change: a wall id with original and changed
 * SerMonitorWallModifications, each holding a name, monitor positions and cell selections. String
 * constants repeat the JSON property names. The two Get...Models methods turn the bound lists into
 * model objects. They shift selection indices down by one and build each position's rectangle
 * through SerMonitorWallModificationsLocation.ToIntRect32.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerMonitorWallModifiedProperties
    {
        public const string MonitorWallIdKey = "monitorwall_id";
        public const string ModOriginalKey = "mod_original";
        public const string ModChangesKey = "mod_changes";

        [JsonProperty(PropertyName = "monitorwall_id")]
        public string MonitorWallId { get; set; }

        [JsonProperty(PropertyName = "mod_original")]
        public SerMonitorWallModifications ModOriginal { get; set; }

        [JsonProperty(PropertyName = "mod_changes")]
        public SerMonitorWallModifications ModChanges { get; set; }
    }

    public class SerMonitorWallModifications
    {
        public const string NameKey = "name";
        public const string PositionsKey = "positions";
        public const string SelectionsKey = "selections";

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "positions")]
        public IEnumerable<SerMonitorWallModificationsPosition> MonitorPositions { get; set; }

        [JsonProperty(PropertyName = "selections")]
        public IList<SerMonitorWallModificationsSelection> MonitorCellSelections { get; set; }

        /// <summary>
        /// Builds a new list on every call and returns it empty when no selections were read.
        /// Monitor and cell numbers are each reduced by one, so a selection with monitor 1 and cell
        /// 3 becomes indices 0 and 2.
        /// </summary>
        public IList<MonitorCellSelectionModel> GetMonitorCellSelectionModels()
        {
            IList<MonitorCellSelectionModel> selectionModels = new List<MonitorCellSelectionModel>();

            if (MonitorCellSelections != null)
            {
                foreach (var selection in MonitorCellSelections)
                {
                    selectionModels.Add(new MonitorCellSelectionModel(
                        selection.MonitorIndex - 1,
                        selection.CellIndex - 1,
                        selection.Username,
                        selection.InputMode,
                        selection.LastModifiedTime));
                }
            }

            return selectionModels;
        }

        /// <summary>
        /// Returns a new list, empty when no positions were read. Each position must carry a
        /// Location, because its rectangle is taken from Location.ToIntRect32 without a null check.
        /// </summary>
        public IList<MonitorPositionModel> GetMonitorPositionModels()
        {
            IList<MonitorPositionModel> positions = new List<MonitorPositionModel>();

            if (MonitorPositions != null)
            {
                foreach (var position in MonitorPositions)
                {
                    positions.Add(new MonitorPositionModel(position.MonitorId, position.Location.ToIntRect32()));
                }
            }

            return positions;
        }
    }
    public class SerMonitorWallModificationsPosition
    {
        public const string MonitorIdKey = "monitor_id";
        public const string PositionKey = "position";

        [JsonProperty(PropertyName = "monitor_id")]
        public string MonitorId { get; set; }

        [JsonProperty(PropertyName = "position")]
        public SerMonitorWallModificationsLocation Location { get; set; }
    }

    public class SerMonitorWallModificationsSelection
    {
        public const string MonitorIndexKey = "monitor";
        public const string CellIndexKey = "cell";
        public const string UsernameKey = "owner";
        public const string InputModeKey = "input_mode";
        public const string LastModifiedTimeKey = "last_modified";

        /// <summary>
        /// Kept as read from JSON; GetMonitorCellSelectionModels subtracts one from this value and
        /// from CellIndex.
        /// </summary>
        [JsonProperty(PropertyName = "monitor")]
        public int MonitorIndex { get; set; }

        [JsonProperty(PropertyName = "cell")]
        public int CellIndex { get; set; }

        [JsonProperty(PropertyName = "owner")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "input_mode")]
        public MonitorCellInputMode InputMode { get; set; }

        [JsonProperty(PropertyName = "last_modified")]
        public DateTime LastModifiedTime { get; set; }
    }

    public class SerMonitorWallModificationsLocation
    {
        public const string LeftKey = "l";
        public const string TopKey = "t";
        public const string WidthKey = "w";
        public const string HeightKey = "h";

        /// <summary>
        /// Each edge is nullable, so a position may carry only some of l, t, w and h.
        /// </summary>
        [JsonProperty(PropertyName = "l")]
        public int? Left { get; set; }

        [JsonProperty(PropertyName = "t")]
        public int? Top { get; set; }

        [JsonProperty(PropertyName = "w")]
        public int? Width { get; set; }

        [JsonProperty(PropertyName = "h")]
        public int? Height { get; set; }

        /// <summary>
        /// Starts from a default Int32Rect, whose fields are 0, and copies only the values present.
        /// For example, {l: 10, w: 200} gives X 10, Y 0, Width 200 and Height 0.
        /// </summary>
        public Int32Rect ToIntRect32()
        {
            Int32Rect location = new Int32Rect();
            if (Left.HasValue)
            {
                location.X = Left.Value;
            }
            if (Top.HasValue)
            {
                location.Y = Top.Value;
            }
            if (Height.HasValue)
            {
                location.Height = Height.Value;
            }
            if (Width.HasValue)
            {
                location.Width = Width.Value;
            }

            return location;
        }
    }
}
