using System.Collections.Generic;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A monitor of a monitor wall: its cells.
    /// </summary>
    public class MonitorModel : SeObservableObject
    {
        private IList<MonitorCellModel> _cells = new List<MonitorCellModel>();

        public IList<MonitorCellModel> Cells
        {
            get { return _cells; }
            set { Set(ref _cells, value); }
        }
    }
}
