using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Interaction logic for BusySwirl.xaml
    /// </summary>
    public partial class BusySwirl : UserControl
    {
        /// <summary>
        /// The visuals come from BusySwirl.xaml, whose canvas starts empty.
        /// </summary>
        public BusySwirl()
        {
            InitializeComponent();
        }
    }
}
