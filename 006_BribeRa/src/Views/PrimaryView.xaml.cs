using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BribeRa.Models;
using BribeRa.ViewModels;

namespace BribeRa.Views
{
    /// <summary>
    /// Interaction logic for PrimaryView.xaml
    /// </summary>
    internal partial class PrimaryView : UserControl
    {
        #region Constructor
        public PrimaryView(PrimaryViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
        #endregion Constructor

        #region Event Handlers
        /// <summary>
        /// The view model's list is rebuilt from scratch each time so it always mirrors the list
        /// view's selection.
        /// </summary>
        private void ApuListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((PrimaryViewModel)DataContext).SelectedApus.Clear();

            foreach (ApuModel apu in ApuListView.SelectedItems)
            {
                ((PrimaryViewModel)DataContext).SelectedApus.Add(apu);
            }
        }

        /// <summary>
        /// Clicking anywhere whose hit-tested visual is not inside a ListBoxItem clears the
        /// selection.
        /// </summary>
        private void ApuListView_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var res = VisualTreeHelper.HitTest(this, e.GetPosition(this));
            // The hit is usually a child element inside a row, so look up its item container.
            if (!(ItemsControl.ContainerFromElement(ApuListView, res.VisualHit) is ListBoxItem))
            {
                ApuListView.UnselectAll();
            }
        }
        #endregion Event Handlers
    }
}
