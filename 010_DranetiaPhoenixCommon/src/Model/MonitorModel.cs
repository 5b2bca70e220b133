using System.Collections.Generic;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A monitor of a monitor wall: its layout and its cells. Cell indexes are 0-based.
    /// </summary>
    public class MonitorModel : SeObservableObject
    {
        private string _layout;
        private int? _selectedCell;
        private int? _maximizedCell;
        private IList<MonitorCellModel> _cells = new List<MonitorCellModel>();

        public string Id { get; set; }

        public string SystemId { get; set; }

        public string Name { get; set; }

        public int? Number { get; set; }

        /// <summary>True when the user may send video to this monitor.</summary>
        public bool IsUserAllowedToSendTo { get; set; }

        /// <summary>The name of the monitor's layout type.</summary>
        public string Layout
        {
            get { return _layout; }
            set { Set(ref _layout, value); }
        }

        public int? SelectedCell
        {
            get { return _selectedCell; }
            set { Set(ref _selectedCell, value); }
        }

        public int? MaximizedCell
        {
            get { return _maximizedCell; }
            set { Set(ref _maximizedCell, value); }
        }

        public IList<MonitorCellModel> Cells
        {
            get { return _cells; }
            set { Set(ref _cells, value); }
        }
    }
}
