/*
 * Picks a tooltip template by content type: strings get StringDataTemplate, and any other non-null
 * item gets OtherDataTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components.DataTemplateSelectors
{
    public class ToolTipDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate StringDataTemplate { get; set; }
        public DataTemplate OtherDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is string)
            {
                return StringDataTemplate;
            }
            else if (item != null)
            {
                return OtherDataTemplate;
            }
            // A null item falls back to the base selector's result.
            return base.SelectTemplate(item, container);
        }
    }
}
