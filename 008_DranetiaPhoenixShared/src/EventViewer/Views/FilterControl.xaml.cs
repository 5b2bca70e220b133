using Dranetia.Phoenix.Common.Components.ComboBoxes;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using System.Linq;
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
            // Null whenever DataContext is not an EventViewerViewModel.
            get { return DataContext as EventViewerViewModel; }
        }

        #endregion

        #region Protected

        #endregion

        #region Private

        /// <summary>
        /// A source picked from the search results joins the sources that filter the events;
        /// clearing the filters empties them.
        /// </summary>
        private void sourcesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no view model, the comparison yields false, so nothing is added. Sources
            // already selected are skipped, and deselected items are not removed here.
            foreach (var source in e.AddedItems.OfType<EventSourceModel>().Where(s => MainViewModel?.SelectedEventSourcesTextList.Contains(s) == false))
            {
                MainViewModel.SelectedEventSourcesTextList.Add(source);
            }
        }

        #endregion
    }
}
