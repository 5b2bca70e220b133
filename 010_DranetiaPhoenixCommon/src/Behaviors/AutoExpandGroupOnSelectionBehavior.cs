using Dranetia.Phoenix.Common.Extensions;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Behaviors
{
    /// <summary>
    /// Attempts to expand the group that is newly associated with a selected item
    /// </summary>
    public class AutoExpandGroupOnSelectionBehavior : MemorySafeBehavior<Selector>
    {
        #region Methods
        protected override void OnSetup()
        {
            AssociatedObject.SelectionChanged += OnSelectionChanged;
        }

        protected override void Initialize()
        {
            //no two-way properties managed by this behavior
        }

        protected override void OnCleanup()
        {
            AssociatedObject.SelectionChanged -= OnSelectionChanged;
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly added item is considered; an event that only removes items does
            // nothing.
            var selectedItem = e.AddedItems.FirstOrDefault<object>(null);
            if (selectedItem != null)
            {
                // OriginalSource is used rather than the associated selector, so a selection
                // change from a nested Selector expands groups in that inner list.
                Selector selector = e.OriginalSource as Selector;
                if (selector != null && selector.IsGrouping)
                {
                    // Groups can be null when no grouping is configured; the first group
                    // containing the item is the one expanded.
                    var group = selector.Items.Groups?.OfType<CollectionViewGroup>()
                        .FirstOrDefault(g => g.Items.Contains(selectedItem));
                    if (group != null)
                    {
                        GroupItem groupItem = selector.ItemContainerGenerator.ContainerFromItem(group) as GroupItem;
                        // A group without an Expander in its visual tree is retried once; if it
                        // still has none, nothing happens.
                        if ((groupItem != null) && (!FindAndExpand(groupItem)))
                        {
                            //GroupItem may not have been created yet,
                            //  so wait for a chance to execute at Input 
                            //  priority
                            Application.Current.Dispatcher.Invoke(() => FindAndExpand(groupItem), DispatcherPriority.Input);
                        }
                    }
                }
            }
        }

        private bool FindAndExpand(GroupItem groupItem)
        {
            //  Find the expander in the group and expand it, if found
            Expander itemGroupExpander = groupItem.FindVisualChildren<Expander>().FirstOrDefault();
            if (itemGroupExpander != null)
            {
                itemGroupExpander.IsExpanded = true;
                return true;
            }
            return false;
        }

        #endregion
    }
}
