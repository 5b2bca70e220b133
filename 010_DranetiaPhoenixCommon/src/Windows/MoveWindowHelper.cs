using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Instrumentation.Dispatcher;
using Dranetia.Phoenix.Common.Annotations;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.PerMonitorDpi;
using Dranetia.Phoenix.Common.Extensions;

using Rectangle = System.Drawing.Rectangle;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// A class to allow encapsulating WindowStartupLocation.Center semantics 
    /// in a way that will work correctly on muliple monitors, since startup 
    /// location does not work correctly on multiple monitors.
    /// </summary>
    public class MoveWindowHelper
    {
        
        /// <summary>
        /// Padding per edge, in device-independent pixels, that EnsureWindowOnScreen uses when no
        /// padding is given.
        /// </summary>
        public static readonly Thickness DEFAULT_WINDOW_SCREEN_PADDING = new Thickness(24);

        private const double OverlapPercentageToBeOnDesktop = 50.0; //If more than 50 percent of the window is monitor, then it's considered on a valid desktop.

        /// <summary>
        /// With this flag MonitorFromWindow returns zero for a window that lies on no monitor, and
        /// the restore-bounds check below treats that as off-screen.
        /// </summary>
        private const uint MONITOR_DEFAULTTONULL = 0;

        private readonly Window _window;

        /// <summary>
        /// A flag indicating whether this window should be minimized during its first
        /// startup if the window is considered off the workspace.  This is only used by
        /// MoveWindowHelper in EnsureWindowOnWorkspace, which can optionally check
        /// and invoke logic at the beginning of the application window startup process.
        /// </summary>
        /// <remarks>
        /// This should not be used to check whether a window should be off the primary monitor, as
        /// its only intent is at the primary startup location calculations.  If a window that
        /// should not be on the primary monitor, use the override for EnsureWindowOnScreen.
        /// </remarks>
        bool MinimizeIfOffScreen 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// A constructor to instantiate a MoveWindowHelper for a specific window.
        /// </summary>
        /// <param name="window">the window to manage with this helper</param>
        /// <param name="minimizeIfOffScreen">An optional parameter indicating whether this window should be minimized during its first
        /// startup if the window is considered off-screen. </param>
        public MoveWindowHelper(Window window, bool minimizeIfOffScreen = false)
        {
            _window = window;
            MinimizeIfOffScreen = minimizeIfOffScreen;

            // indicate that this window should listen for global window events.
            SetIsMoveWindowHelperWindow(_window, true);
        }

        /// <summary>
        /// A method to move the window to the desired location, adjusting the
        /// location to ensure the window fits on the screen.
        /// </summary>
        /// <param name="left">the distance from the left part of the screen</param>
        /// <param name="top">the distance from the top part of the screen</param>
        /// <param name="width">the width of the window</param>
        /// <param name="height">the height of the window</param>
        public void MoveAndResizeWindow(double? left, double? top, double? width, double? height)
        {
            Log.Debug(string.Format("DPI Window: {0}, Left={1}, Top={2}, wxh={3}x{4}, Target: ({5:F1},{6:F1}), ({7:F1}x{8:F1})", _window, _window.Left, _window.Top, _window.Width, _window.Height, left, top, width, height));

            // Set the size first, then the position.  This is important because these attributes are dependent on DIPs
            // and the Window.Height and Width properties may not be as up-to-date as primary window attributes.
            // Granted, this is only usually half correct for the Height and Width properties in cases where
            // the Window is resized on a monitor with a different DPI scale.
            if (width.HasValue && height.HasValue && _window.ResizeMode != ResizeMode.NoResize)
            {
                // Size is applied only when both width and height are given and the window can be
                // resized. Otherwise the current size is kept.
                _window.Width = width.Value;
                _window.Height = height.Value;
            }
            // A single coordinate is ignored, because both left and top are needed to move the
            // window.
            if (left.HasValue && top.HasValue)
            {
                _window.Left = left.Value;
                _window.Top = top.Value;
            }

            // Passing true defers the clamping to Loaded when the window has no usable size yet.
            EnsureWindowOnWorkspace(true);
        }

        /// <summary>
        /// Ensures the window is on the entire virtual workspace created by the cumulitive monitor collective, 
        /// which is known as the VirtualScreenLeft, VirtualScreenTop, VirtualScreenWidth and VirtualScreenHeight.
        /// </summary>
        /// <param name="hookupLoadedEventIfNeeded">Whether or not to hook up the window Loaded event.</param>
        /// <remarks>
        /// This is the preferred operation for windows as it makes the best considerations.
        /// </remarks>
        /// <seealso cref="EnsureWindowOnScreen"/>
        public void EnsureWindowOnWorkspace(bool hookupLoadedEventIfNeeded)
        {
            // Ensure these are valid, which is necessary if using on sub-windows that are the sped up too quickly.
            if (double.IsNaN(_window.Left) || double.IsNaN(_window.Top) ||
                double.IsNaN(_window.ActualWidth) || double.IsNaN(_window.ActualHeight) ||
                _window.ActualWidth <= 0 || _window.ActualHeight <= 0)
            {
                // Check whether or not we are willing to wait for the window to be loaded.
                if (hookupLoadedEventIfNeeded == false || _window.IsLoaded)
                {
                    // Give up on the warning that the window doesn't seem ready.
                    ExecuteMoveWindowHelperCompleted();
                    // No clamping happens here, but the completion callback still runs.
                    return;
                }

                // Listen for the Window.Loaded event so the button locations are in proper positions.
                _window.Loaded += EnsureWindowOnWorkspace_Loaded;
                // The handler removes itself and retries with false, so a window is deferred at
                // most once.
                return;
            }

            // Get the boundries Windows defines as the VirtualScreenSize, which is a rectangle that
            // describes the combined footprint of all monitors.  It does not contain the composite 
            // dimensions necessarily, accounting for split monitors that have irregular shapes.
            var virtualScreenSize = new Rect(
                Convert.ToInt32(SystemParameters.VirtualScreenLeft),
                Convert.ToInt32(SystemParameters.VirtualScreenTop),
                Convert.ToInt32(SystemParameters.VirtualScreenWidth),
                Convert.ToInt32(SystemParameters.VirtualScreenHeight));

            // Taskbar height is deducted here because the virtual screen includes the area under
            // the taskbar.
            EnsureWindowWithinBounds(virtualScreenSize);
        }

        /// <summary>
        /// Ensures that the window is on the screen where the mouse is currently located with a vertical
        /// stance that makes it look like it was positioned with CenterOwner.
        /// </summary>
        /// <param name="screenPadding">The padding between the screen edge and the window.  If null, then the default padding is used.</param>
        /// <remarks>
        /// This makes assumptions that the screenPadding thickness is defined per windows system/monitor DPI independence
        /// and that it needs to be scaled accordingly on monitors that have custom windows scaling factors.
        /// </remarks>
        /// <seealso cref="EnsureWindowOnWorkspace"/>
        internal void EnsureWindowOnScreen(Thickness? screenPadding = null)
        {
            var windowScreenPadding = screenPadding ?? DEFAULT_WINDOW_SCREEN_PADDING;
            var screen = Screen.FromPoint(Control.MousePosition);
            if (screen != null)
            {
                var screenWorkingArea = screen.WorkingArea;
                // Example with the default padding of 24 on a 1920x1040 working area at 0,0:
                // Rect(24, 24, 1872, 992), which leaves a 24-pixel margin on every side.
                var windowPositionOnScreen = new Rect(
                    screenWorkingArea.Left + windowScreenPadding.Left,
                    screenWorkingArea.Top + windowScreenPadding.Top,
                    screenWorkingArea.Width - windowScreenPadding.Right * 2,
                    screenWorkingArea.Height - windowScreenPadding.Bottom * 2);

                // Apply any scaling factors necessary to account for different monitor scaling custom factors.
                var scalingFactor = _window.GetCustomScalingFactor();
                // Dividing by the factor brings the working area into the window's units. With a
                // factor of 1.5, a width of 1872 becomes 1248.
                if (scalingFactor != 1)
                {
                    windowPositionOnScreen = new Rect(
                        windowPositionOnScreen.X / scalingFactor,
                        windowPositionOnScreen.Y / scalingFactor,
                        windowPositionOnScreen.Width / scalingFactor,
                        windowPositionOnScreen.Height / scalingFactor);
                }

                // False because WorkingArea already excludes the taskbar, so deducting it again
                // would shrink the window twice.
                EnsureWindowWithinBounds(windowPositionOnScreen, false);
            }
            else
            {
                Log.Warn("Error locating screen from mouse position.");
            }
        }

        void EnsureWindowOnWorkspace_Loaded(object sender, RoutedEventArgs e)
        {
            _window.Loaded -= EnsureWindowOnWorkspace_Loaded;
            EnsureWindowOnWorkspace(false);
        }

        /// <summary>
        /// Ensures the window falls within the specified bounds.
        /// </summary>
        /// <param name="bounds">A System.Windows.Rect that determines the bounds
        /// that the window must fit within (in device-independent pixels).</param>
        /// <param name="accountForTaskbar">If true (default), moves the window up to ensure that
        /// it remains within screen space with the Windows Taskbar visible.  Otherwise, allows the
        /// window to go beneath the Windows Taskbar.</param>
        void EnsureWindowWithinBounds(Rect bounds, bool accountForTaskbar = true)
        {
            // Before messing with the dimensions and location of the window, if this window was started hidden, while
            // at the same time that logic wants to call here, then we're also checking to see whether or not the window restore bounds
            // (previous position of the window if minimized/maximized) is on the screen and will fit.  If the window (by the 
            // restore bounds) is not considered on the desktop, then go ahead and minimize the window before it gets its
            // first event call.
            var isMinimized = false;
            // Runs only for helpers created with minimizeIfOffScreen, and only once restore bounds
            // are known. It decides whether to minimize and changes neither size nor position.
            if (MinimizeIfOffScreen && _window.RestoreBounds != Rect.Empty)
            {
                // Rounded to whole numbers, matching how the virtual screen bounds are built.
                var restoreBounds = new Rect(
                    Convert.ToInt32(_window.RestoreBounds.Left),
                    Convert.ToInt32(_window.RestoreBounds.Top),
                    Convert.ToInt32(_window.RestoreBounds.Width),
                    Convert.ToInt32(_window.RestoreBounds.Height));

                // We know from complications in other methods of determining virtual/primary screen metrics that dimensions may be incorrect, even
                // relative to overall aspects determined by Windows.  Rather, we'll start with the home monitor and scale accordingly 
                // if the window being shown is on a "different" monitor as compared to Windows.
                var source = PresentationSource.FromVisual(_window) as HwndSource;
                if (source != null)
                {
                    var monitor = Win32.MonitorFromWindow(source.Handle, MONITOR_DEFAULTTONULL);
                    if (monitor != IntPtr.Zero)
                    {
                        // Determine if the window falls on a desktop that is any factor off and see if window restore bounds will fit within that.  If not, then minimize the window.   
                        var monitorDetails = Win32.GetMonitorInfo(monitor);
                        var workspace = monitorDetails.rcWork;

                        // Dividing by the ratio puts the monitor work area in the same units as
                        // the restore bounds. With a ratio of 1.5, a work area 2880 wide becomes
                        // 1920.
                        var ratio = MonitorDpi.GetScaleRatioForWindow(_window);

                        var workspaceRect = new Rect(
                            workspace.Left/ratio,
                            workspace.Top/ratio,
                            workspace.Width/ratio,
                            workspace.Height/ratio);

                        // The comparison below is strict, so exactly 50 percent overlap still
                        // counts as on the desktop.
                        var overlapPercentage = restoreBounds.GetOverlapAreaAsPercentage(workspaceRect);
                        // If the maximum overlap we have is less than 50 percent, minimize, because this is off the screen.
                        if (overlapPercentage < OverlapPercentageToBeOnDesktop)
                            isMinimized = true;
                    }
                    else
                    {
                        // If the window handle is not able to determine which monitor it falls on, then minimize it because it is for sure off the screen.
                        isMinimized = true; 
                    }
                }
            }

            // A maximized window is neither resized nor moved, though it can still be minimized
            // below.
            if (_window.WindowState != WindowState.Maximized)
            {
                // Deal with the larger size than the space available.
                var availableHeight = bounds.Height;
                if (accountForTaskbar)
                {
                    // The deduction always uses the primary screen's taskbar, whatever bounds are
                    // given; see GetTaskBarHeight.
                    availableHeight -= GetTaskBarHeight();
                }

                // Width is capped to the full bounds, but height is capped to the bounds less the
                // taskbar allowance.
                if (_window.ActualWidth > bounds.Width)
                {
                    _window.Width = bounds.Width;
                }

                if (_window.ActualHeight > availableHeight)
                {
                    _window.Height = availableHeight;
                }

                // Move the window back onto the virtual screen.
                if (_window.Left < bounds.Left)
                {
                    // Left and top are pulled in first, and right and bottom are pushed in after.
                    // When the window is still larger than the bounds, the right or bottom edge is
                    // kept and the left or top edge may lie outside.
                    _window.Left = bounds.Left;
                }

                if (_window.Top < bounds.Top)
                {
                    _window.Top = bounds.Top;
                }

                if (_window.Left + _window.ActualWidth > bounds.Right)
                {
                    // Example: bounds starting at 0 with width 1920, ActualWidth 800 and Left 1500
                    // give Left 1120.
                    _window.Left = bounds.Left + bounds.Width - _window.ActualWidth;
                }

                if (_window.Top + _window.ActualHeight > bounds.Bottom)
                {
                    // The bottom edge is aligned to the full bounds. The taskbar allowance affects
                    // only height and MaxHeight.
                    _window.Top = bounds.Top + bounds.Height - _window.ActualHeight;
                }
                Log.Debug(string.Format("after: {0}", _window));

                // This ensures that the position and the max size is consistent which can help
                // if internals are resizing
                if (_window.SizeToContent == SizeToContent.Height || _window.SizeToContent == SizeToContent.WidthAndHeight)
                {
                    // With SizeToContent on height, content growth could otherwise push the window
                    // past the available height after this check.
                    _window.MaxHeight = availableHeight;
                }
                    
            }

            // Minimizing is posted to the dispatcher at Render priority, and completion is
            // signalled only after the state change. Otherwise completion is signalled at once.
            if (isMinimized)
            {
                // Wire up a dispatcher call that will minimize the window immediately after completion like Window.Loaded,
                // but cannot use that.  So, use a specific dispatcher call to minimize the window when the UI
                // is at a point that it can be done, if at all possible.  The intent is to minimize the window
                // before it ever causes any user or system events.
                DispatcherWrapper.InvokeAsync(() =>
                {
                    Log.Info("Starting \"" + _window.Title + "\" window minimized because it is off the screen.");
                    _window.WindowState = WindowState.Minimized;

                    // Execute this now rather than waiting for a more asynchronous path.
                    ExecuteMoveWindowHelperCompleted();
                },
                    _window.Dispatcher,
                    DispatcherPriority.Render, 
                    true);
            }
            else
            {
                ExecuteMoveWindowHelperCompleted();
            }
        }

        /// <summary>
        /// Completion goes only to windows that implement IMoveWindowHelperCallback. Other windows
        /// get no notice.
        /// </summary>
        void ExecuteMoveWindowHelperCompleted()
        {
            var completedWindow = _window as IMoveWindowHelperCallback;
            if (completedWindow != null)
            {
                completedWindow.MoveWindowHelperCompleted();
            }
        }
        /// <summary>
        /// A method to determine if a window is currently displayed on a screen.
        /// </summary>
        /// <param name="windowLeft">The left position on screen of the window</param>
        /// <param name="windowTop">The top position on the screen of the window</param>
        /// <param name="windowWidth">the width of the window</param>
        /// <param name="windowHeight">the height of the window</param>
        /// <returns></returns>
        public static bool IsWindowOnScreen(double windowLeft, double windowTop, double windowWidth, double windowHeight)
        {
            // Coordinates are rounded to integers. A NaN argument makes Convert.ToInt32 throw
            // OverflowException.
            var virtualScreenSize = new Rectangle(
                Convert.ToInt32(SystemParameters.VirtualScreenLeft),
                Convert.ToInt32(SystemParameters.VirtualScreenTop),
                Convert.ToInt32(SystemParameters.VirtualScreenWidth),
                Convert.ToInt32(SystemParameters.VirtualScreenHeight));

            var window = new Rectangle(
                Convert.ToInt32(windowLeft),
                Convert.ToInt32(windowTop),
                Convert.ToInt32(windowWidth),
                Convert.ToInt32(windowHeight));

            // True when any part of the window overlaps the bounding box of all monitors, even in
            // a gap between monitors. Merely touching an edge does not count.
            return window.IntersectsWith(virtualScreenSize);
        }

        /// <summary>
        /// Attached flag, false by default, which the constructor sets to true on the managed
        /// window.
        /// </summary>
        public static readonly DependencyProperty IsMoveWindowHelperWindowProperty =
            DependencyProperty.RegisterAttached("IsMoveWindowHelperWindow", typeof(bool), typeof(MoveWindowHelper), new FrameworkPropertyMetadata(false));

        [UsedImplicitly]
        public static bool GetIsMoveWindowHelperWindow(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsMoveWindowHelperWindowProperty);
        }

        public static void SetIsMoveWindowHelperWindow(DependencyObject obj, bool value)
        {
            obj.SetValue(IsMoveWindowHelperWindowProperty, value);
        }

        /// <summary>
        /// Gets the height of the taskbar in the current window's scaling factor.
        /// </summary>
        /// <returns></returns>
        double GetTaskBarHeight()
        {
            // Measures only a taskbar at the bottom of the primary screen. A bounds bottom of 1080
            // minus a working-area bottom of 1040 gives 40, or 32 at a ratio of 1.25. A taskbar at
            // the top or side gives 0.
            var height = Screen.PrimaryScreen.Bounds.Bottom - Screen.PrimaryScreen.WorkingArea.Bottom;
            var ratio = MonitorDpi.GetScaleRatioForWindow(_window);
            return height / ratio;
        }
    }
}
