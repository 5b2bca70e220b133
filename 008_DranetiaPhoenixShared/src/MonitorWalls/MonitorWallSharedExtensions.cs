/*
 * Converts Serenity monitor-wall data into Phoenix models, and monitor positions back into
 * Serenity positions. ToMonitorWallModel drives the main path: it awaits the wall's cell
 * selections, turns positions into position models that embed a monitor model when the position's
 * monitor id matches an embedded monitor, and converts the embedded monitors, each of which
 * converts its own cells. Serenity numbers cells and monitors from 1, and the conversions here
 * subtract 1 to give zero-based indices. Null positions, selections, embedded monitors and monitor
 * cells come back as empty collections. GetMockMonitors yields placeholder monitors without any
 * Serenity data.
 */
using Dranetia.Phoenix.Common;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.DataTypes.Enum;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Dranetia.Phoenix.Shared.MonitorWalls
{
    public static class MonitorWallSharedExtensions
    {
        /// <summary>
        /// Builds a new model from the interface members only; a layout that cannot be converted
        /// leaves Layout unset and the model is still returned.
        /// </summary>
        public static MonitorModel ToMonitorModel(this ISerMonitor serMonitor)
        {
            // NOTE: Do not cast ISerMonitor to SerMonitor
            MonitorModel monitorModel = new MonitorModel()
            {
                Name = serMonitor.Name,
                Id = serMonitor.Id,
                SystemId = serMonitor.SystemId,
                Number = serMonitor.Number,
                MaximizedCell = serMonitor.MaximizedCell,
                IsUserAllowedToSendTo = serMonitor.CanEdit
            };
            try
            {
                monitorModel.Layout = serMonitor.Layout.ToLayoutType().ToString();
            }
            catch (Exception e)
            {
                // The failure is logged as a warning rather than rethrown, so a bad layout does
                // not abort the conversion.
                Log.WarnException($"Error converting \"{serMonitor.Layout}\" to CellLayout.", e);
            }


            if (monitorModel.SelectedCell != null)
            {
                // serenity sends number that start from 1
                monitorModel.SelectedCell = monitorModel.SelectedCell?.Let(x => x - 1);
            }

            if (monitorModel.MaximizedCell != null)
            {
                // Shifts Serenity's 1-based maximized cell to a zero-based index: cell 3 becomes
                // 2.
                monitorModel.MaximizedCell = monitorModel.MaximizedCell?.Let(x => x - 1);
            }

            var cells = serMonitor?.Cells?.ToMonitorCellModels(monitorModel);
            // Cells missing on the Serenity side still give the model an empty, non-null
            // collection.
            cells ??= new ObservableCollection<MonitorCellModel>();
            monitorModel.Cells = cells;
            return monitorModel;
        }

        /// <summary>
        /// Lazily yields count monitors numbered 1 to count, each with a fresh GUID id, system id
        /// "1" and a 1x1 layout; a count of zero or less yields nothing, and every enumeration
        /// creates new ids.
        /// </summary>
        public static IEnumerable<MonitorModel> GetMockMonitors(int count)
        {
            for (int i = 1; i <= count; i++)
            {
                var m = new MonitorModel
                {
                    Id = Guid.NewGuid().ToString(),
                    SystemId = "1",
                    Name = $"Monitor {i}",
                    Number = i,
                    Layout = LayoutType.LAYOUT1x1.ToString()
                };

                yield return m;
            }
        }

        public static IList<ISerMonitorPosition> ToSerMonitorPositions(this ISerMonitorWall serMonitorWall, IList<MonitorPositionModel> positions)
        {
            // Converts in input order and materializes the list, so the wall's factory runs once
            // per position now rather than on each enumeration.
            var serMonitorPositions = positions
                .Select((mp) => ToSerMonitorPosition(serMonitorWall, mp))
                .ToList();
            return serMonitorPositions;
        }

        public static ISerMonitorPosition ToSerMonitorPosition(this ISerMonitorWall serMonitorWall, MonitorPositionModel position)
        {
            // The wall itself creates the Serenity position object from the monitor id and the
            // rectangle.
            var serMonitorPosition = serMonitorWall.GetNewSerMonitorPosition(position.MonitorId, position.ToSerRect());
            return serMonitorPosition;
        }

        public static SerRect ToSerRect(this MonitorPositionModel position)
        {
            var serRect = new SerRect()
            {
                Left = position.Left,
                Top = position.Top,
                Width = position.Width,
                Height = position.Height
            };
            return serRect;
        }
        
        public static ObservableCollection<MonitorPositionModel> ToMonitorPositionModels(this IList<ISerMonitorPosition> serPositions, 
            Dictionary<string, ISerMonitor> monitorWallEmbeddedMonitors)
        {
            // Null or empty input gives an empty collection.
            IList<MonitorPositionModel> monitorPositionModels = (serPositions?.Count ?? 0) > 0 ?
                serPositions.Select(p => p.ToMonitorPositionModel(monitorWallEmbeddedMonitors)).ToList() : new List<MonitorPositionModel>();

            return new ObservableCollection<MonitorPositionModel>(monitorPositionModels);
        }

        public static ObservableCollection<MonitorCellSelectionModel> ToMonitorCellSelectionModels(this IList<ISerMonitorSelection> serSelections)
        {
            IList<MonitorCellSelectionModel> monitorCellSelectionModels = new List<MonitorCellSelectionModel>();

            // Null or empty selection lists give an empty collection; each selection keeps its
            // user name, input mode and last-modified time. Example: MonitorIndex 2 and CellIndex
            // 1 become monitor 1, cell 0.
            if ((serSelections?.Count ?? 0) > 0)
                foreach (var serSelection in serSelections)
                    monitorCellSelectionModels.Add(new MonitorCellSelectionModel(
                        serSelection.MonitorIndex - 1,  // serenity sends number that start from 1
                        serSelection.CellIndex - 1,     // serenity sends number that start from 1
                        serSelection.Username,
                        serSelection.InputMode,
                        serSelection.LastModifiedTime));

            return new ObservableCollection<MonitorCellSelectionModel>(monitorCellSelectionModels);
        }

        public static MonitorPositionModel ToMonitorPositionModel(this ISerMonitorPosition serPosition,
            Dictionary<string, ISerMonitor> monitorWallEmbeddedMonitors)
        {
            var positionRectangle = new Int32Rect()
            {
                X = serPosition.Position.Left,
                Y = serPosition.Position.Top,
                Height = serPosition.Position.Height,
                Width = serPosition.Position.Width
            };
            // Aquire monitor from embedded monitors if exists
            var monitorId = serPosition.MonitorId;
            var monitorPositionModel = new MonitorPositionModel(monitorId, positionRectangle);

            // The monitor is attached only when the dictionary exists and holds this id; otherwise
            // Monitor stays unset and the position keeps just its id and rectangle.
            if (monitorWallEmbeddedMonitors?.ContainsKey(monitorId) == true)
                monitorPositionModel.Monitor = monitorWallEmbeddedMonitors[monitorId].ToMonitorModel();

            return monitorPositionModel;
        }

        /// <summary>
        /// Selections are fetched first, then the wall is converted. ToDictionary throws on
        /// duplicate embedded monitor ids, and null EmbeddedMonitors leave positions without
        /// monitors and Monitors empty.
        /// </summary>
        public static async Task<MonitorWallModel> ToMonitorWallModel(this ISerMonitorWall serMonitorWall, string systemId, string systemName)
        {
            IList<ISerMonitorSelection> serMonitorSelections = await serMonitorWall.GetMonitorWallCellSelections();
            var result = new MonitorWallModel(
                serMonitorWall.Id,
                serMonitorWall.Name,
                serMonitorWall.Positions.ToMonitorPositionModels(serMonitorWall.EmbeddedMonitors?.ToDictionary(m => m.Id)),
                serMonitorSelections.ToMonitorCellSelectionModels())
            {
                // Embedded monitors are converted again here, so the monitor on a position and the
                // matching entry in Monitors are separate model objects with the same data.
                Monitors = serMonitorWall.EmbeddedMonitors.ToMonitorModels(),
                SystemId = systemId,
                SystemName = systemName
            };

            return result;
        }

        public static IList<MonitorModel> ToMonitorModels(this IList<ISerMonitor> serMonitors)
        {
            var monitorModels = new List<MonitorModel>();
            // Null or empty input gives an empty list.
            if (serMonitors != null && serMonitors.Any())
                foreach (var serMonitor in serMonitors)
                    monitorModels.Add(serMonitor.ToMonitorModel());
            return monitorModels;
        }

        public static IList<MonitorCellModel> ToMonitorCellModels(this ISerMonitorCell[] serCells,
            MonitorModel monitor)
        {
            // One cell model per Serenity cell, in order, each pointing at the given monitor
            // model.
            return new List<MonitorCellModel>(serCells.Select(serCell => serCell.ToMonitorCellModel(monitor)));
        }

        public static MonitorCellModel ToMonitorCellModel(this ISerMonitorCell serCell, MonitorModel monitor)
        {
            // Index moves from 1-based to zero-based, so Serenity cell 1 becomes 0; the ids come
            // from the monitor argument, so a null monitor leaves them null.
            return new MonitorCellModel(monitor)
            {
                // serCell.MonitorId is always null but serCell.ParentId has the correct monitor id
                MonitorId = monitor?.Id,
                SystemId = monitor?.SystemId,
                DataSourceId = serCell.DataSourceId,
                Index = serCell.Index - 1, // serenity sends number that start from 1
                Speed = serCell.Speed,
                Time = serCell.Time,
                TimeAnchor = serCell.TimeAnchor,
                CropWidth = serCell.CropWidth,
                CropHeight = serCell.CropHeight,
                X = serCell.X,
                Y = serCell.Y,
                Z = serCell.Z
            };
        }

        public static CellLayoutModel ToCellLayoutModel(this ISerCellDefinition serCellDefinition)
        {
            // Width becomes ColumnSpan and Height becomes RowSpan, each cast to int.
            return new CellLayoutModel()
            {
                Column = (int)serCellDefinition.Column,
                ColumnSpan = (int)serCellDefinition.Width,
                Row = (int)serCellDefinition.Row,
                RowSpan = (int)serCellDefinition.Height
            };
        }
    }
}
