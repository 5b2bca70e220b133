/*
 * Code-behind for a WPF user control whose constructor just loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Shared.EventViewer.Views
{
    /// <summary>
    /// Interaction logic for EventDetails.xaml
    /// </summary>
    public partial class EventDetails : UserControl
    {
        public EventDetails()
        {
            InitializeComponent();
        }
    }
}
