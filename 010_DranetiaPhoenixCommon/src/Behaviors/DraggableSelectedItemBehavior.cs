/*
 * Starts a copy drag of a Selector's selected item when the mouse moves while the left button is
 * held. Attaching subscribes the preview mouse-move handler and detaching removes it, and the
 * _isDragging flag keeps the handler from starting a second drag while one is in progress.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Behaviors
{
    public class DraggableSelectedItemBehavior : Behavior<Selector>
    {
        private bool _isDragging;
        protected override void OnAttached()
        {
            AssociatedObject.PreviewMouseMove += AssociatedObject_PreviewMouseMove;
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewMouseMove -= AssociatedObject_PreviewMouseMove;
            base.OnDetaching();
        }

        void AssociatedObject_PreviewMouseMove(object sender, RoutedEventArgs e)
        {
            if (e.Handled || AssociatedObject.SelectedItem == null || _isDragging || Mouse.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            try
            {
                // DoDragDrop blocks until the drop finishes or is cancelled, so the finally block
                // clears the flag even if the drag throws.
                _isDragging = true;
                DragDrop.DoDragDrop(AssociatedObject, AssociatedObject.SelectedItem, DragDropEffects.Copy);
            }
            finally
            {
                _isDragging = false;
            }
        }
    }
}
