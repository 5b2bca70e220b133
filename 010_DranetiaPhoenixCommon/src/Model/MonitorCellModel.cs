using System;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A cell of a monitor: what it shows (data source, playback time and speed, digital zoom)
    /// and where it sits in the monitor's layout.
    /// </summary>
    public class MonitorCellModel : SeObservableObject
    {
        private string _dataSourceId;
        private bool _isSelected;
        private CellLayoutModel _cellLayout = new CellLayoutModel();

        public MonitorCellModel(MonitorModel monitor)
        {
            Monitor = monitor;
        }

        public MonitorModel Monitor { get; }

        public string MonitorId { get; set; }

        public string SystemId { get; set; }

        /// <summary>The 0-based index of the cell in its monitor.</summary>
        public int Index { get; set; }

        public string DataSourceId
        {
            get { return _dataSourceId; }
            set { Set(ref _dataSourceId, value); }
        }

        public double Speed { get; set; }

        public DateTime? Time { get; set; }

        public DateTime? TimeAnchor { get; set; }

        public double? CropWidth { get; set; }

        public double? CropHeight { get; set; }

        public int? X { get; set; }

        public int? Y { get; set; }

        public int? Z { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(ref _isSelected, value); }
        }

        public CellLayoutModel CellLayout
        {
            get { return _cellLayout; }
            set { Set(ref _cellLayout, value); }
        }
    }
}
