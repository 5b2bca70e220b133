using System;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Components.ComboBoxes
{
    /// <summary>
    /// An item picked in a FilterSelectorBox, with the mouse or key event that picked it. A handler
    /// clears CloseDropDown to keep the list open.
    /// </summary>
    public class ItemSelectedEventArgs : EventArgs
    {
        public ItemSelectedEventArgs(object item, InputEventArgs sourceEventArgs)
        {
            Item = item;
            SourceEventArgs = sourceEventArgs;
        }

        public object Item { get; }

        public InputEventArgs SourceEventArgs { get; }

        public bool CloseDropDown { get; set; }
    }
}
