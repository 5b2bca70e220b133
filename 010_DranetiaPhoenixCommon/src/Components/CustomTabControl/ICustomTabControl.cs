/*
 * Custom tab control contracts. The control exposes its items, the selected tab, index and item,
 * and a SelectedTabChanged routed event. It resolves screen points or child elements to tab items.
 * Tab view models supply a display name.
 */
using Dranetia.Phoenix.Common.Interfaces;
using System.Windows;

namespace Dranetia.Phoenix.Common.Components.CustomTabControl
{
    public interface ICustomTabControlViewModel
    {
        string DisplayName { get; }
    }

    public interface ICustomTabControl : IInputElement, IHasItems
    {
        event RoutedEventHandler SelectedTabChanged;

        ICustomTabItem SelectedTabItem { get; set; }

        int SelectedIndex { get; }

        object SelectedItem { get; }

        ICustomTabItem HitTestTabItem(Point point);

        Point TranslatePoint(Point point, UIElement relativeTo);

        ICustomTabItem ContainerFromElement(DependencyObject element);
    }
}
