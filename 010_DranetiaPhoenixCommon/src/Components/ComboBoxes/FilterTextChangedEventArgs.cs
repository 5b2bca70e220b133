/*
 * Event arguments carrying a filter text that is fixed at construction and cannot change
 * afterwards.
 */
using System;

namespace Dranetia.Phoenix.Common.Components.ComboBoxes
{
    public class FilterTextChangedEventArgs : EventArgs
    {
        public string FilterText { get; }

        public FilterTextChangedEventArgs(string filterText)
        {
            this.FilterText = filterText;
        }
    }
}
