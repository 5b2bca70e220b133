/*
 * One tab in the custom tab control: its width, content, data context, selection and trimmed
 * state, and its tab offset.
 */
using System.Windows;
using Dranetia.Phoenix.Common.Components.CustomTabControl;

namespace Dranetia.Phoenix.Common.Components.CustomTabControl
{
    public interface ICustomTabItem
    {
        double ActualWidth { get; }

        object Content { get; }

        object DataContext { get; }

        bool IsSelected { get; set; }

        double GetTabOffset();

        bool IsTrimmed { get; set; }
    }
}
