/*
 * Dialog window for editing a channel; the caller provides its view model, which is set as
 * DataContext before the XAML loads.
 */
using Dranetia.Phoenix.Common.Dialogs;
using BribeRa.ViewModels;

namespace BribeRa.Views
{
    /// <summary>
    /// Interaction logic for EditChannelWindow.xaml
    /// </summary>
    public partial class EditChannelWindow : RegularWindow
    {
        public EditChannelWindow(EditChannelViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
