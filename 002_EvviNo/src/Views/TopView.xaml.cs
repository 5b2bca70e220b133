using EvviNo.ViewModels;

namespace EvviNo.Views
{
    /// <summary>
    /// Header of the panel: close, options and docking side.
    /// </summary>
    internal partial class TopView
    {
        public TopView(TopViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
