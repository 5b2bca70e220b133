using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Behaviors
{
    /// <summary>
    /// Provides a way to get the current selected items in a ListBox when
    /// SelectionMode is Multiple or Extended.
    /// </summary>
    public class ListBoxSelectedItemsBehavior : MemorySafeBehavior<ListBox>
    {
        /// <summary>
        /// Backing bindable property that holds the currently selected items.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(IList), typeof(ListBoxSelectedItemsBehavior),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Gets or sets the selected items.
        /// </summary>
        /// <value>
        /// The selected items.
        /// </value>
        public IList SelectedItems
        {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        protected override void OnSetup()
        {
            AssociatedObject.SelectionChanged += AssociatedObjectSelectionChanged;
        }

        protected override void Initialize()
        {
            // Takes the selection that already exists when attached, before any SelectionChanged
            // is raised.
            UpdateSelectedItems();
        }

        protected override void OnCleanup()
        {
            AssociatedObject.SelectionChanged -= AssociatedObjectSelectionChanged;
        }

        private void UpdateSelectedItems()
        {
            // A new array each time gives the property a new reference, so change notification and
            // the two-way binding fire. It also keeps the snapshot fixed as the selection changes
            // later. No selection gives an empty array, not null.
            var list = new object[AssociatedObject.SelectedItems.Count];
            AssociatedObject.SelectedItems.CopyTo(list, 0);
            SelectedItems = list;
        }

        private void AssociatedObjectSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every add or removal rebuilds the whole snapshot instead of applying the event's
            // added and removed items.
            UpdateSelectedItems();
        }
    }
}
