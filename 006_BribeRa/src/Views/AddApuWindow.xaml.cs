/*
 * Dialog window for adding an APU; the caller provides its view model, which is set as DataContext
 * before the XAML loads.
 */
using Dranetia.Phoenix.Common.Dialogs;
using BribeRa.ViewModels;

namespace BribeRa.Views
{
    /// <summary>
    /// Interaction logic for AddApuWindow.xaml
    /// </summary>
    public partial class AddApuWindow : RegularWindow
    {
        public AddApuWindow(AddApuViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
