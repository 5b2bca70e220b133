using Dranetia.Phoenix.Common.Components.ComboBoxes;
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Shared.EventViewer.Views
{
    /// <summary>
    /// Interaction logic for FilterControl.xaml
    /// </summary>
    public partial class FilterControl : UserControl
    {
        #region Public

        public FilterControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts DataContext and returns View Model as EventViewerViewModel.
        /// </summary>
        public EventViewerViewModel MainViewModel
        {
            get { return DataContext as EventViewerViewModel; }
        }

        #endregion

        #region Protected

        #endregion

        #region Private

        #endregion
    }
}
