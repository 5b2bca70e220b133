/*
 * Code-behind for a WPF user control that only loads its XAML layout when constructed.
 */
using System.Windows.Controls;

namespace Dranetia.Phoenix.Shared.EventViewer.Views
{
    /// <summary>
    ///     Interaction logic for CellEventViewerView.xaml
    /// </summary>
    public partial class CellEventViewerView : UserControl
    {
        public CellEventViewerView()
        {
            InitializeComponent();
        }
    }
}
