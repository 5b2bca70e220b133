/*
 * Suppresses mouse-wheel input on a FrameworkElement through the MemorySafeBehavior lifecycle:
 * OnSetup subscribes to PreviewMouseWheel and OnCleanup unsubscribes.
 */
using Dranetia.Phoenix.Common.Extensions;
using System.Windows;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Behaviors
{
    public sealed class IgnoreMouseWheelBehavior : MemorySafeBehavior<FrameworkElement>
    {
        protected override void Initialize()
        {
        }

        protected override void OnCleanup()
        {
            AssociatedObject.PreviewMouseWheel -= AssociatedObject_PreviewMouseWheel;
        }

        protected override void OnSetup()
        {
            AssociatedObject.PreviewMouseWheel += AssociatedObject_PreviewMouseWheel;
        }

        private void AssociatedObject_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // An element that implements ICustomizeIgnoreMouseWheelBehavior decides for each
            // event. For any other element the null result falls back to true, so every wheel
            // event is passed to IgnoreMouseWheelEvent.
            if (((object)AssociatedObject as ICustomizeIgnoreMouseWheelBehavior)?.ShouldIgnoreMouseWheel(e) ?? true)
            {
                e.IgnoreMouseWheelEvent(AssociatedObject);
            }
        }
    }
}
