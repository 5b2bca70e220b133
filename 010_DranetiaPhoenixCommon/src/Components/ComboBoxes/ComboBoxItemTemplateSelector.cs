/*
 * Chooses a combo box item's template by where it is shown: inside a ComboBoxItem it gets the
 * popup template, otherwise the selected item template.
 */
using System.Windows;
using System.Windows.Controls;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components.ComboBoxes
{
    public class ComboBoxItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ItemInPopupTemplate { get; set; }

        public DataTemplate SelectedItemTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return container.FindVisualParent<ComboBoxItem>() != null 
                ? ItemInPopupTemplate 
                : SelectedItemTemplate;
        }
    }
}
