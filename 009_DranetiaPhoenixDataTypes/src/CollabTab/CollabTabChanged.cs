/*
 * Defines a bubbling routed event for collaboration-tab changes, with Add/Remove helpers in the
 * attached-event pattern and an args type carrying a string origin of the change. The helpers
 * register handlers only on UIElement targets, which then receive the event as it bubbles up from
 * their descendants.
 */
using System.Windows;

namespace Dranetia.Phoenix.DataTypes.CollabTab
{
    public static class CollabTabChanged
    {
        public static readonly RoutedEvent CollabTabChangedEvent = EventManager.RegisterRoutedEvent(
            "CollabTabChanged", RoutingStrategy.Bubble, typeof(CollabTabChangedHandler), typeof(UIElement));

        public static void AddCollabTabChangedHandler(DependencyObject d, CollabTabChangedHandler handler)
        {
            UIElement element = d as UIElement;
            // Targets that are not UIElements are silently skipped, so no handler is added and no
            // error is raised.
            if (element == null)
            {
                return;
            }
            element.AddHandler(CollabTabChangedEvent, handler);
        }

        public static void RemoveCollabTabChangedHandler(DependencyObject d, CollabTabChangedHandler handler)
        {
            UIElement element = d as UIElement;
            if (element == null)
            {
                return;
            }
            element.RemoveHandler(CollabTabChangedEvent, handler);
        }
    }

    public class CollabTabChangedArgs : RoutedEventArgs
    {
        public string ChangeOrigin { get; }

        public CollabTabChangedArgs(RoutedEvent routedEvent, object source, string changeOrigin) : base(routedEvent, source)
        {
            this.ChangeOrigin = changeOrigin;
        }
    }
}
