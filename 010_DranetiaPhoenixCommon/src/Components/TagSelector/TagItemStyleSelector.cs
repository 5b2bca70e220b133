using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    /// <summary>Choose which style to use for the new item (+ search) in the tag list.</summary>
    public class TagItemStyleSelector : StyleSelector
    {
        public Style ExistingTagStyle { get; set; }

        public Style NewTagStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // Checked before TagSelectorItem because NewTagSelectorItem derives from it and would
            // otherwise get the existing-tag style.
            if (item is NewTagSelectorItem)
            {
                return NewTagStyle;
            }

            if (item is TagSelectorItem)
            {
                return ExistingTagStyle;
            }

            // Items of any other type fall back to the default selection.
            return base.SelectStyle(item, container);
        }
    }
}
