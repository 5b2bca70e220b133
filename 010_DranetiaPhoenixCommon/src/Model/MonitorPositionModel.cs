using System.Windows;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Where a monitor stands on a monitor wall, in wall pixels.
    /// </summary>
    public class MonitorPositionModel : SeObservableObject
    {
        private MonitorModel _monitor;

        public MonitorPositionModel(string monitorId, Int32Rect position)
        {
            Left = position.X;
            Top = position.Y;
            Width = position.Width;
            Height = position.Height;
        }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>The monitor at this position, when the wall came with it.</summary>
        public MonitorModel Monitor
        {
            get { return _monitor; }
            set { Set(ref _monitor, value); }
        }
    }
}
