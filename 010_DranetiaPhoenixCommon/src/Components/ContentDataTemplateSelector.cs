/*
 * Chooses a WPF data template from the runtime type of the bound item, so plain strings and other
 * content can be shown differently.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    public class ContentDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate StringDataTemplate { get; set; }
        public DataTemplate OtherDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is string)
            {
                return StringDataTemplate;
            }
            if (item != null)
            {
                return OtherDataTemplate;
            }
            // Only null reaches here, so the base selector decides for it.
            return base.SelectTemplate(item, container);
        }
    }
}
