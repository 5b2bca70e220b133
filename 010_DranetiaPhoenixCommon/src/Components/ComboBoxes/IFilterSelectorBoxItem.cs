/*
 * An item in a filter selector box, which exposes its selection text.
 */
namespace Dranetia.Phoenix.Common.Components.ComboBoxes
{
    public interface IFilterSelectorBoxItem
    {
        string SelectionText { get; }
    }
}
