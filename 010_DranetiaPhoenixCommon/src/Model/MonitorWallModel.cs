using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A monitor wall of a system: its monitors, where they stand, and which cells the users
    /// have selected.
    /// </summary>
    public class MonitorWallModel : SeObservableObject
    {
        public MonitorWallModel(string id, string name, ObservableCollection<MonitorPositionModel> monitorPositions,
            ObservableCollection<MonitorCellSelectionModel> monitorCellSelections)
        {
            Id = id;
            Name = name;
            MonitorPositions = monitorPositions ?? new ObservableCollection<MonitorPositionModel>();
            MonitorCellSelections = monitorCellSelections ?? new ObservableCollection<MonitorCellSelectionModel>();
        }

        public string Id { get; }

        public string Name { get; }

        public string SystemId { get; set; }

        public string SystemName { get; set; }

        public ObservableCollection<MonitorPositionModel> MonitorPositions { get; }

        public ObservableCollection<MonitorCellSelectionModel> MonitorCellSelections { get; }

        public IList<MonitorModel> Monitors { get; set; } = new List<MonitorModel>();
    }
}
