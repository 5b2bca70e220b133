using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components.ComboBoxes
{
    /// <summary>
    /// The container of each entry of a FilterSelectorBox.
    /// </summary>
    public class FilterSelectorBoxItem : ComboBoxItem
    {
    }
}
