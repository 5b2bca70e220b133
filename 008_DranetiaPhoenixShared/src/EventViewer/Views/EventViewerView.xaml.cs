/*
 * Code-behind for a WPF user control that can be built bare or with an EventViewerViewModel set as
 * its data binding source.
 */
using System.Windows.Controls;
using Dranetia.Phoenix.Shared.EventViewer.Data;

namespace Dranetia.Phoenix.Shared.EventViewer.Views
{
    /// <summary>
    /// Interaction logic for EventViewerView.xaml
    /// </summary>
    public partial class EventViewerView : UserControl
    {
        public EventViewerView()
        {
            InitializeComponent();
        }

        public EventViewerView(EventViewerViewModel viewModel)
        {
            // The data context is assigned before the XAML loads, so bindings resolve against this
            // view model from the start.
            DataContext = viewModel;
            // Load Initial Event specifics
            InitializeComponent();
        }
    }
}
