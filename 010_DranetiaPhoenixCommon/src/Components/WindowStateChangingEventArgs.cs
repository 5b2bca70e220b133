/*
 * Carries the current and requested window states for a state-change notification; both are set
 * once at construction and only readable outside the class.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Components
{
    public class WindowStateChangingEventArgs
    {
        public WindowStateChangingEventArgs(WindowState currentWindowState, WindowState newWindowState)
        {
            CurrentWindowState = currentWindowState;
            NewWindowState = newWindowState;
        }

        public WindowState CurrentWindowState { get; private set; }
        public WindowState NewWindowState { get; private set; }
    }
}
