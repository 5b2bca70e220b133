/*
 * Decides, for each mouse wheel event, whether that wheel input should be ignored.
 */
using System.Windows;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Behaviors
{
    public interface ICustomizeIgnoreMouseWheelBehavior
    {
        bool ShouldIgnoreMouseWheel(MouseWheelEventArgs e);
    }
}
