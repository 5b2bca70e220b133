using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    /// <summary>
    /// Not really a listbox. This just basically creates display for tags in a list fashion.
    /// </summary>
    public class TagSelectorListBox : ListBox
    {
        /// <summary>
        /// Wraps every item in a TagSelectorListBoxItem so item styles can target that type instead
        /// of plain ListBoxItem.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TagSelectorListBoxItem();
        }
    }

    public class TagSelectorListBoxItem : ListBoxItem
    {}
}
