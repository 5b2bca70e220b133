using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A cell of a monitor: where it sits in the monitor's layout, and whether it is selected.
    /// </summary>
    public class MonitorCellModel : SeObservableObject
    {
        private bool _isSelected;
        private CellLayoutModel _cellLayout = new CellLayoutModel();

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
