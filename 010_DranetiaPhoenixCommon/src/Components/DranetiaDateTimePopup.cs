/*
 * A popup for the date picker that captures the mouse on its owning window while open and reports
 * clicks outside its child through ClosePopup. It also records the time of the last
 * Current_Activated call, so WasAppJustActivated can answer true for 500 ms after it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Components
{
    public class DranetiaDateTimePopup : SePopup
    {
        #region Private Properties

        private Window _window;
        /// <summary>
        /// Starts at construction time, so WasAppJustActivated also returns true during the first
        /// 500 ms of the popup's life.
        /// </summary>
        private DateTime _lastApplicationActivatedTime = DateTime.UtcNow;

        #endregion

        #region Events

        public event EventHandler<EventArgs> ClosePopup;

        public DateTime LastApplicationActivatedTime => _lastApplicationActivatedTime;

        #endregion

        #region Public Methods and Properties

        public bool WasAppJustActivated()
        {
            return (DateTime.UtcNow - _lastApplicationActivatedTime).TotalMilliseconds <= 500;
        }

        #endregion

        #region Constructors

        public DranetiaDateTimePopup()
        {
            _whenActivatedIsOpenIsEnabled = false;
            var prop = DependencyPropertyDescriptor.FromProperty(IsOpenProperty, typeof(DranetiaDateTimePopup));
            prop.AddValueChanged(this, IsOpenPropertyChanged);
            // The IsOpen watcher is removed on unload. On Loaded it is removed and added again, so
            // a reload leaves exactly one subscription.
            Loaded += DranetiaDateTimePopup_Loaded;
        }

        #endregion

        #region Private Methods

        private void DranetiaDateTimePopup_Loaded(object sender, RoutedEventArgs e)
        {
            var prop = DependencyPropertyDescriptor.FromProperty(IsOpenProperty, typeof(DranetiaDateTimePopup));
            prop.RemoveValueChanged(this, IsOpenPropertyChanged);
            prop.AddValueChanged(this, IsOpenPropertyChanged);
        }

        private void IsOpenPropertyChanged(object sender, EventArgs e)
        {
            (sender as DranetiaDateTimePopup)?.IsOpenPropertyChanged();
        }

        private void IsOpenPropertyChanged()
        {
            // The window is looked up again on each change. With no window, neither capture nor
            // release happens.
            _window = Window.GetWindow(this);
            if (_window != null)
            {
                if (IsOpen)
                {
                    PopupCaptureMouse();
                }
                else
                {
                    PopupReleaseMouse();
                }
            }
        }

        private void PopupCaptureMouse()
        {
            // Capture is taken only when nothing holds it. The click handler is attached together
            // with the capture, so it stays paired with the removal in PopupReleaseMouse.
            if (Mouse.Captured == null)
            {
                // SubTree capture sends mouse input to the whole window tree, so a click anywhere
                // in the window reaches _window_MouseLeftButtonDown.
                Mouse.Capture(_window, CaptureMode.SubTree);
                _window.MouseLeftButtonDown += _window_MouseLeftButtonDown;
            }
        }

        private void PopupReleaseMouse()
        {
            // Release happens only when this window still holds the capture, so capture taken by
            // another element is left alone.
            if (_window != null
                && Mouse.Captured == _window)
            {
                Mouse.Capture(null);
                _window.MouseLeftButtonDown -= _window_MouseLeftButtonDown;
            }
        }

        #endregion

        #region Events Raising

        private void _window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click over the popup's child is ignored. With no child the null-conditional gives
            // null, which is not false, so nothing closes.
            if (Child?.IsMouseOver == false)
            {
                PopupReleaseMouse();
                ClosePopup?.Invoke(this, new EventArgs());
            }
        }

        #endregion

        #region Overrides

        protected override void SePopup_Unloaded(object sender, RoutedEventArgs e)
        {
            base.SePopup_Unloaded(sender, e);
            PopupReleaseMouse();
            DependencyPropertyDescriptor.FromProperty(IsOpenProperty, typeof(DranetiaDateTimePopup))
                .RemoveValueChanged(this, IsOpenPropertyChanged);
        }

        protected override void Current_Activated(object sender, EventArgs e)
        {
            base.Current_Activated(sender, e);
            // The timestamp is refreshed after the base handler runs. WasAppJustActivated compares
            // against it.
            _lastApplicationActivatedTime = DateTime.UtcNow;
        }

        #endregion
    }
}
