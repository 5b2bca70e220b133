/*
 * Marks mouse events on one view as handled so bubbling handlers higher in the element tree skip
 * them: presses and releases are always suppressed, moves only while the left button is down.
 * Setup attaches the handlers and Cleanup detaches them.
 */
using System.Windows.Input;
using UIElement = System.Windows.UIElement;


namespace Dranetia.Phoenix.Common.Components
{
    public class ViewOverCellHelper
    {
        private readonly UIElement _sourceView;

        public ViewOverCellHelper(UIElement sourceView)
        {
            _sourceView = sourceView;
        }

        internal void Setup()
        {
            _sourceView.MouseDown += IgnoreMouseButtonEvent;
            _sourceView.MouseUp += IgnoreMouseButtonEvent;
            _sourceView.MouseMove += sourceView_MouseMove;
        }

        internal void Cleanup()
        {
            _sourceView.MouseDown -= IgnoreMouseButtonEvent;
            _sourceView.MouseUp -= IgnoreMouseButtonEvent;
            _sourceView.MouseMove -= sourceView_MouseMove;
        }

        private void IgnoreMouseButtonEvent(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void sourceView_MouseMove(object sender, MouseEventArgs e)
        {
            // This reads the live device state rather than the event, so drags are caught even if
            // they began elsewhere.
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                e.Handled = true;
            }
        }
    }
}
