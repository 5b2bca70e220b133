/*
 * Scrolls itself with the wheel only while it can still move in that direction, and otherwise
 * leaves the event unhandled so it bubbles to an outer scroll viewer.
 */
using Dranetia.Phoenix.Common.Extensions;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Components
{
    public class NestableScrollViewer : ScrollViewer
    {
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }

            if (ScrollInfo == null)
            {
                return;
            }

            if (!ScrollInfo.CanVerticallyScroll)
            {
                return;
            }

            // Scrolling down also needs a visible vertical bar, and offsets are compared exactly:
            // offset 300 with extent 500 and viewport 200 counts as the bottom.
            if (e.Delta < 0 && ComputedVerticalScrollBarVisibility == System.Windows.Visibility.Visible && ScrollInfo.VerticalOffset != ScrollInfo.ExtentHeight - ScrollInfo.ViewportHeight)
            {
                ScrollInfo.MouseWheelDown();
                e.Handled = true;
            }
            else if (e.Delta > 0 && ScrollInfo.VerticalOffset != 0)
            {
                ScrollInfo.MouseWheelUp();
                e.Handled = true;
            }
        }
    }
}
