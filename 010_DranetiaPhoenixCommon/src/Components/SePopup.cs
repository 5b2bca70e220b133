/*
 * A Popup that follows its parent window and the application: it hides when the window is
 * minimized, the application is deactivated, the placement target becomes invisible, or the popup
 * is unloaded while open. In those cases it sets _whenActivatedIsOpen, and a later activation,
 * restore, reload or target becoming visible reopens it. Window moves and target layout changes
 * re-run Popup's non-public UpdatePosition through reflection so an open popup follows its target.
 * Loaded attaches all handlers and Unloaded detaches them using the window stored at load.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Tested Win7 and Vista
    /// Resolves the not-really-topmost popups in .net
    /// Is tested to work under normal circumstances (including the problem cases.. various .net popup issues..)
    /// but it may also work in other cases. It assumes that the top control is a popup.
    /// Little note: Popup is derived from FrameworkElement
    /// </summary>
    public class SePopup : Popup
    {
        #region Fields

        /// <summary>
        /// Pending request to reopen; every reopen path clears it after calling SetIsOpen.
        /// </summary>
        private bool _whenActivatedIsOpen = false;
        /// <summary>
        /// Starts true and is updated only from the placement target's IsVisibleChanged.
        /// </summary>
        private bool _isPlacementTargetVisible = true;
        private Window _parentWindow;
        /// <summary>
        /// Subclasses can set this to false so the popup never schedules a reopen after being
        /// hidden.
        /// </summary>
        protected bool _whenActivatedIsOpenIsEnabled = true;

        #endregion Fields

        public SePopup()
        {
            Loaded += SePopup_Loaded;
            Unloaded += SePopup_Unloaded;
        }

        #region ***** Event Handlers *****

        protected virtual void SePopup_Loaded(object sender, RoutedEventArgs e)
        {
            Window parentWindow = Window.GetWindow(this);
            _parentWindow = parentWindow;
            // Without a parent window nothing is attached, including the application activation
            // handlers.
            if (parentWindow == null) return;
            parentWindow.LocationChanged += window_LocationChanged;
            parentWindow.StateChanged += window_StateChanged;
            parentWindow.SizeChanged += window_SizeChanged;
            parentWindow.Closing += window_Closing;

            // Handlers go on the PlacementTarget present at load; Unloaded detaches from the
            // PlacementTarget present then, so the two need to be the same object.
            if (PlacementTarget != null)
            {
                PlacementTarget.LayoutUpdated += PlacementTarget_LayoutUpdated;
                PlacementTarget.IsVisibleChanged += PlacementTarget_IsVisibleChanged;
            }
            Application.Current.Activated += Current_Activated;
            Application.Current.Deactivated += Current_Deactivated;

            // A popup that was open when unloaded reopens here on reload if its target is visible.
            if (_whenActivatedIsOpen && _isPlacementTargetVisible)
            {
                SetIsOpen();
                _whenActivatedIsOpen = false;
            }
        }

        private void window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // close popup so stay with the placement target if the target size changed
            if (IsOpen)
            {
                // No reopen is recorded here, so after a resize the popup stays closed until
                // opened again.
                IsOpen = false;
            }
        }

        protected virtual void SePopup_Unloaded(object sender, RoutedEventArgs e)
        {
            Window parentWindow = _parentWindow;
            if (parentWindow == null) return;
            parentWindow.LocationChanged -= window_LocationChanged;
            parentWindow.StateChanged -= window_StateChanged;
            parentWindow.SizeChanged -= window_SizeChanged;
            parentWindow.Closing -= window_Closing;
            if (PlacementTarget != null)
            {
                PlacementTarget.LayoutUpdated -= PlacementTarget_LayoutUpdated;
                PlacementTarget.IsVisibleChanged -= PlacementTarget_IsVisibleChanged;
            }
            Application.Current.Activated -= Current_Activated;
            Application.Current.Deactivated -= Current_Deactivated;

            if (IsOpen)
            {
                // Records the reopen request after detaching, so Loaded can act on it.
                SetWhenActivatedIsOpen();
            }
        }
        private void SetWhenActivatedIsOpen()
        {
            if (_whenActivatedIsOpenIsEnabled)
                _whenActivatedIsOpen = true;
        }

        private void window_Closing(object sender, CancelEventArgs e)
        {
            // The popup is left open; only the reopen request is recorded.
            if (IsOpen)
            {
                SetWhenActivatedIsOpen();
            }
        }
        private void window_StateChanged(object sender, EventArgs e)
        {
            Window parentWindow = (Window)sender;

            // Minimizing closes and remembers; any other state change reopens a remembered popup
            // if the target is visible.
            if (parentWindow.WindowState == WindowState.Minimized)
            {
                if (IsOpen)
                {
                    IsOpen = false;
                    SetWhenActivatedIsOpen();
                }
            }
            else if (_whenActivatedIsOpen && _isPlacementTargetVisible)
            {
                SetIsOpen();
                _whenActivatedIsOpen = false;
            }
        }
        private void window_LocationChanged(object sender, EventArgs e)
        {
            if (IsOpen)
            {
                // HACK: use reflection to call the internal UpdatePosition method
                MethodInfo mi = typeof(Popup).GetMethod("UpdatePosition", BindingFlags.Instance | BindingFlags.NonPublic);
                mi.Invoke(this, null);
            }
        }
        protected virtual void Current_Activated(object sender, EventArgs e)
        {
            // Reopens only if a hide was recorded and the target is visible, so a popup closed by
            // the user stays closed.
            if (_whenActivatedIsOpen && _isPlacementTargetVisible)
            {
                SetIsOpen();
                _whenActivatedIsOpen = false;
            }
        }
        private void SetIsOpen()
        {
            IsOpen = true;
        }
        protected virtual void Current_Deactivated(object sender, EventArgs e)
        {
            // eg. alt-tab
            if (IsOpen)
            {
                IsOpen = false;
                SetWhenActivatedIsOpen();
            }
        }
        private void PlacementTarget_LayoutUpdated(object sender, EventArgs e)
        {
            if (IsOpen)
            {
                MethodInfo mi = typeof(Popup).GetMethod("UpdatePosition", BindingFlags.Instance | BindingFlags.NonPublic);
                mi.Invoke(this, null);
            }
        }
        private void PlacementTarget_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Stored before acting so activation and restore handlers skip reopening while the
            // target is hidden.
            _isPlacementTargetVisible = (bool)e.NewValue;
            if ((bool)e.NewValue == false)
            {
                if (IsOpen)
                {
                    SetWhenActivatedIsOpen(); 
                    IsOpen = false;
                }
            }
            else
            {
                // Reopens when the target shows again without checking whether the application is
                // active, then forces a position update because the target may have moved while
                // hidden.
                if (_whenActivatedIsOpen)
                {
                    SetIsOpen();
                    _whenActivatedIsOpen = false;
                    var mi = typeof(Popup).GetMethod("UpdatePosition", BindingFlags.Instance | BindingFlags.NonPublic);
                    mi.Invoke(this, null);
                }
            }
        }

        #endregion ***** Event Handlers *****
    }
}
