/*
 * Delegate for the routed event raised when a drag of a shape point completes.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.Events
{
    public delegate void DragPointCompletedRoutedEventHandler(object sender, DragPointCompletedRoutedEventArgs args);
}
