/*
 * Marks a wheel event handled and raises a copy of it on another element, so that element receives
 * the scroll instead.
 */
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class MouseExtensions
    {
        public static void IgnoreMouseWheelEvent(this MouseWheelEventArgs e, System.Windows.UIElement sourceElement)
        {
            e.Handled = true;
            // A new args object is built because the original is already marked handled.
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = System.Windows.UIElement.MouseWheelEvent;
            sourceElement.RaiseEvent(eventArg);
        }
    }
}
