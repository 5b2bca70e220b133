using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Helpers for walking the visual tree and for input on visual elements.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The nearest visual ancestor of type T, or null. The element itself is not considered.
        /// </summary>
        public static T FindVisualParent<T>(this DependencyObject child) where T : class
        {
            var parent = child == null ? null : VisualTreeHelper.GetParent(child);
            while (parent != null && !(parent is T))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent as T;
        }

        /// <summary>
        /// Every visual descendant of type T, depth first.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                yield break;
            }

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T match)
                {
                    yield return match;
                }

                foreach (var descendant in child.FindVisualChildren<T>())
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// Focuses the element once the dispatcher has processed input, so a focus change that
        /// is still going on does not take the focus back.
        /// </summary>
        public static void DispatcherFocus(this UIElement element, Dispatcher dispatcher)
        {
            dispatcher.BeginInvoke(new Action(() => element.Focus()), DispatcherPriority.Input);
        }

        /// <summary>
        /// The index of the character under the point, or -1 when the point is not over text.
        /// </summary>
        public static int GetCaretIndexFromPoint(this TextBox textBox, Point point)
        {
            return textBox.GetCharacterIndexFromPoint(point, false);
        }

        public static bool IsControlKeyDown(this KeyEventArgs e)
        {
            return (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
        }

        /// <summary>
        /// Whether the mouse pointer is within the element's bounds on screen. Unlike IsMouseOver
        /// this also holds for an element in a popup while the mouse is captured elsewhere.
        /// </summary>
        public static bool IsMouseOver_PointToScreenMethod(this FrameworkElement element)
        {
            if (element == null || PresentationSource.FromVisual(element) == null)
            {
                return false;
            }

            var topLeft = element.PointToScreen(new Point(0, 0));
            var bottomRight = element.PointToScreen(new Point(element.ActualWidth, element.ActualHeight));
            var mouse = System.Windows.Forms.Control.MousePosition;
            return mouse.X >= topLeft.X && mouse.X <= bottomRight.X && mouse.Y >= topLeft.Y && mouse.Y <= bottomRight.Y;
        }
    }
}
