/*
 * Serves as an abstract base window. The constructor rebinds the system close, maximize, minimize
 * and restore commands to handlers gated by the IsWindow* flags and ResizeMode, lets subclasses
 * add resource dictionaries before the style is looked up, and hooks Loaded and Activated. Once
 * the window handle exists, a message hook turns the start and end of the move/size loop into
 * IsDragging changes and the IsDraggingChanged event, then passes every message on to
 * OnWindowMessage. Saving the window position is opt-in through a helper that is told when the
 * window is shown and saves on close. The static HitTestNca and WmGetMinMaxInfo helpers are for
 * derived classes that answer non-client hit tests or maximize sizing themselves.
 */
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.PerMonitorDpi;
using Dranetia.Phoenix.Common.Windows;
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shell;

namespace Dranetia.Phoenix.Common.Components
{
    public abstract class ThemedWindow : Window, ICloseable
    {
        /// <summary>
        /// The change callback forwards each new value to OnIsDraggingChanged, so IsDraggingChanged
        /// fires only when the value really changes: once when a move or size loop starts and once
        /// when it ends.
        /// </summary>
        public static DependencyProperty IsDraggingProperty = DependencyProperty.Register("IsDragging", typeof(bool), typeof(ThemedWindow), new PropertyMetadata(IsDraggingPropertyChanged));
        private static void IsDraggingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ThemedWindow)d).OnIsDraggingChanged((bool)e.NewValue);
        }

        /// <summary>
        /// Defaults to true; CanExecuteMaximizeWindowCommand reads it, so setting it false disables
        /// the maximize command.
        /// </summary>
        public static readonly DependencyProperty IsWindowMaximizableProperty =
            DependencyProperty.Register("IsWindowMaximizable", typeof(bool), typeof(ThemedWindow),
                new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Defaults to true and gates the minimize command in CanExecuteMinimizeWindowCommand.
        /// </summary>
        public static readonly DependencyProperty IsWindowMinimizableProperty =
            DependencyProperty.Register("IsWindowMinimizable", typeof(bool), typeof(ThemedWindow),
                new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Defaults to true and is the whole CanExecute test for the close command bound in the
        /// constructor.
        /// </summary>
        public static readonly DependencyProperty IsWindowClosableProperty =
            DependencyProperty.Register("IsWindowClosable", typeof(bool), typeof(ThemedWindow),
                new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Defaults to true and gates the restore command together with ResizeMode.
        /// </summary>
        public static readonly DependencyProperty IsWindowRestorableProperty =
            DependencyProperty.Register("IsWindowRestorable", typeof(bool), typeof(ThemedWindow),
                new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Indexed as [row, col], with row 0/1/2 for top band, middle and bottom band, and col
        /// 0/1/2 for left band, middle and right band; HitTestNca picks the row and column and
        /// reads the result from here.
        /// </summary>
        protected static readonly HT[,] HitTestBorders = new[,]
        {
            { HT.TOPLEFT,    HT.TOP,     HT.TOPRIGHT    },
            { HT.LEFT,       HT.CLIENT,  HT.RIGHT       },
            { HT.BOTTOMLEFT, HT.BOTTOM,  HT.BOTTOMRIGHT }
        };

        /// <summary>
        /// The four tooltip properties have no default value, so they read null until something
        /// sets them.
        /// </summary>
        public static readonly DependencyProperty MinimizeButtonTooltipProperty =
            DependencyProperty.Register("MinimizeButtonTooltip", typeof(string),
                typeof(ThemedWindow),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty MaximizeButtonTooltipProperty =
            DependencyProperty.Register("MaximizeButtonTooltip", typeof(string),
                typeof(ThemedWindow),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty RestoreButtonTooltipProperty =
            DependencyProperty.Register("RestoreButtonTooltip", typeof(string),
                typeof(ThemedWindow),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty CloseButtonTooltipProperty =
            DependencyProperty.Register("CloseButtonTooltip", typeof(string),
                typeof(ThemedWindow), new FrameworkPropertyMetadata());

        /// <summary>
        /// Defaults to a zero margin on all four sides.
        /// </summary>
        public static readonly DependencyProperty MaximizedWindowMarginProperty =
            DependencyProperty.Register("MaximizedWindowMargin", typeof(Thickness), typeof(ThemedWindow),
                new PropertyMetadata(new Thickness(0, 0, 0, 0)));

        /// <summary>
        /// Defaults to 8 on the top and right and 0 on the left and bottom.
        /// </summary>
        public static readonly DependencyProperty HeaderButtonsMarginProperty =
            DependencyProperty.Register("HeaderButtonsMargin", typeof(Thickness),
                typeof(ThemedWindow), new FrameworkPropertyMetadata((new Thickness(0, 8, 8, 0))));

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsManualZIndexEnabledProperty =
            DependencyProperty.Register("IsManualZIndexEnabled", typeof(bool), typeof(ThemedWindow),
                                        new FrameworkPropertyMetadata((false)));

        /// <summary>
        /// Defaults to an all-zero Thickness; InnerBorderBrush below defaults to null.
        /// </summary>
        public static readonly DependencyProperty InnerBorderThicknessProperty =
            DependencyProperty.Register("InnerBorderThickness", typeof(Thickness), typeof(ThemedWindow),
                                        new FrameworkPropertyMetadata((new Thickness())));

        public static readonly DependencyProperty InnerBorderBrushProperty =
            DependencyProperty.Register("InnerBorderBrush", typeof(Brush), typeof(ThemedWindow),
                                        new FrameworkPropertyMetadata((null)));

        /// <summary>
        /// Stays null unless EnabledSaveRestorePositionHelper is called; OnLoaded and OnClosed
        /// check for null before using it.
        /// </summary>
        private Windows.WindowSaveRestorePositionHelper _saveRestorePositionHelper;

        protected ThemedWindow()
        {
            // The created behavior is not stored by this class.
            new PerMonitorDpiBehavior(this);

            // override default behavior of close, maximize, etc commands (which use default system commands)
            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, ExecuteCloseWindowCommand,
                (sender, e) => e.CanExecute = IsWindowClosable));

            // When CanExecute is false, WPF disables command sources bound to the command, so a
            // bound maximize button is greyed out while the window is not resizable or
            // IsWindowMaximizable is false.
            CommandBindings.Add(new CommandBinding(SystemCommands.MaximizeWindowCommand, ExecuteMaximizeWindowCommand,
                CanExecuteMaximizeWindowCommand));

            CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, ExecuteMinimizeWindowCommand,
                CanExecuteMinimizeWindowCommand));

            CommandBindings.Add(new CommandBinding(SystemCommands.RestoreWindowCommand, ExecuteRestoreWindowCommand,
                CanExecuteRestoreWindowCommand));

            // Both calls are virtual and run from the base constructor, so overrides execute
            // before the derived class's own constructor body. Dictionaries are merged first so
            // that FindResource in ApplyStyle can see any that an override adds.
            ApplyMergedDictionaries();

            ApplyStyle();

            // Both close flags start false; only ExecuteCloseWindowCommand sets
            // IsUserControlledClose to true.
            IsUserControlledClose = false;
            IsSystemControlledClose = false;
            Loaded += OnLoaded;
            Activated += ThemedWindow_Activated;
        }

        /// <summary>
        /// Style should be applied from sub classes if their using different style 
        /// </summary>
        protected virtual void ApplyStyle()
        {
            // FindResource throws if no resource is keyed by the ThemedWindow type. Because the
            // key is the base type, subclasses get the base style unless they override this
            // method.
            Style = (Style)FindResource(typeof(ThemedWindow));
        }

        protected virtual void ApplyMergedDictionaries()
        {
        }

        private void ThemedWindow_Activated(object sender, EventArgs e)
        {
            // Writes the title to the debug log every time the window is activated.
            Log.Debug(Title);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The helper is told the window is shown only if EnabledSaveRestorePositionHelper ran
            // before Loaded; enabling it later skips this call.
            if (_saveRestorePositionHelper != null)
            {
                _saveRestorePositionHelper.OnWindowShown();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (_saveRestorePositionHelper != null)
            {
                // The position is saved before base.OnClosed raises Closed.
                _saveRestorePositionHelper.SaveCurrentWindowPosition();
            }

            base.OnClosed(e);
        }

        public event EventHandler<IsDraggingChangedEventArgs> IsDraggingChanged;

        protected override void OnSourceInitialized(EventArgs e)
        {
            // The window handle exists only from SourceInitialized on, so the hook cannot be added
            // any earlier.
            base.OnSourceInitialized(e);

            var source = System.Windows.Interop.HwndSource.FromHwnd(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            var hook = new System.Windows.Interop.HwndSourceHook(WndProc);
            // From here on WndProc sees each message sent to this window before WPF's default
            // handling.
            source.AddHook(hook);
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Messages outside the two cases below go straight on to OnWindowMessage.
            var message = (WindowMessage)msg;
            switch (message)
            {
                // ENTERSIZEMOVE arrives when the user starts dragging or resizing the window
                // through the system move/size loop.
                case WindowMessage.ENTERSIZEMOVE:
                    IsDragging = true;
                    break;
                case WindowMessage.EXITSIZEMOVE:
                    IsDragging = false;
                    OnLocationChanged(EventArgs.Empty);  // manually trigger LocationChanged event
                    break;
                default:
                    break;
            }

            // Whatever OnWindowMessage returns, together with the handled flag it sets, becomes
            // the hook's result for every message.
            return OnWindowMessage(hwnd, message, wParam, lParam, ref handled);
        }

        /// <summary>
        /// Returns zero and leaves handled false, so WPF goes on with its own processing and the
        /// return value is not used.
        /// </summary>
        protected virtual IntPtr OnWindowMessage(IntPtr hwnd, WindowMessage msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Derived classes can hook to this method to perform additional
            // processing of window messages.  This method is invoked after 
            // this base class handles window messages, so derived classes 
            // are able to override default behaviors.
            return IntPtr.Zero;
        }

        /// <summary>
        /// Virtual, so a subclass can add work around reading or writing the dependency property.
        /// </summary>
        public virtual bool IsDragging
        {
            get => (bool)GetValue(IsDraggingProperty);
            set => SetValue(IsDraggingProperty, value);
        }

        /// <summary>
        /// Set to true by ExecuteCloseWindowCommand just before Close, so Closing and Closed
        /// handlers can tell a close that came through the close command.
        /// </summary>
        public bool IsUserControlledClose { get; set; }
        public bool IsSystemControlledClose { get; set; }

        /// <summary>
        /// Raised from MaximizeWindow and MinimizeWindow before the state change is requested, with
        /// both the current and the target state.
        /// </summary>
        public event EventHandler<WindowStateChangingEventArgs> WindowStateChanging;

        protected virtual void OnWindowStateChanging(WindowState currentWindowState, WindowState newWindowState)
        {
            WindowStateChanging?.Invoke(this, new WindowStateChangingEventArgs(currentWindowState, newWindowState));
        }

        protected virtual void CanExecuteRestoreWindowCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            // Restore is allowed only for CanResize or CanResizeWithGrip; CanMinimize and NoResize
            // both disable it, as they do maximize below.
            e.CanExecute = IsWindowRestorable &&
                           (ResizeMode == ResizeMode.CanResize || ResizeMode == ResizeMode.CanResizeWithGrip);
        }

        protected virtual void CanExecuteMaximizeWindowCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = IsWindowMaximizable &&
                           (ResizeMode == ResizeMode.CanResize || ResizeMode == ResizeMode.CanResizeWithGrip);
        }

        protected virtual void CanExecuteMinimizeWindowCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            // Unlike maximize and restore, minimize stays enabled under ResizeMode.CanMinimize and
            // is disabled only by NoResize.
            e.CanExecute = IsWindowMinimizable && ResizeMode != ResizeMode.NoResize;
        }

        protected virtual void ExecuteCloseWindowCommand(object target, ExecutedRoutedEventArgs e)
        {
            // The flag is set first so that handlers running inside Close already see it.
            IsUserControlledClose = true;
            Close();
        }

        protected virtual void OnIsDraggingChanged(bool isDragging)
        {
            IsDraggingChanged?.Invoke(this, new IsDraggingChangedEventArgs(isDragging));
        }

        private void ExecuteMaximizeWindowCommand(object target, ExecutedRoutedEventArgs e)
        {
            MaximizeWindow();
        }

        protected virtual void MaximizeWindow()
        {
            Log.Debug(ToString());
            // When the window is already maximized nothing happens, and WindowStateChanging is not
            // raised.
            if (WindowState != WindowState.Maximized)
            {
                OnWindowStateChanging(WindowState, WindowState.Maximized);
                SystemCommands.MaximizeWindow(this);
            }
        }

        /// <summary>
        /// Returns true only when WindowState is Maximized but ActualWidth and ActualHeight still
        /// equal the requested Width and Height, meaning the laid-out size matches the restore
        /// size. For example, Width 1024 with ActualWidth 1024 while maximized counts as failed.
        /// </summary>
        public bool HasMaximizeFailed()
        {
            var maximizeFailed = false;

            //we're unable to restore at a later time so adding this check
            if (WindowState == WindowState.Maximized && Width == ActualWidth && Height == ActualHeight)
            {
                maximizeFailed = true;
                Log.DebugFormat3("Assuming maximizeFailed (Actual={0}x{1}): {2}", ActualWidth, ActualHeight, this);
            }

            return maximizeFailed;
        }

        private void ExecuteMinimizeWindowCommand(object target, ExecutedRoutedEventArgs e)
        {
            MinimizeWindow();
        }

        protected void MinimizeWindow()
        {
            // Raises WindowStateChanging without checking the current state, so it also fires when
            // the window is already minimized.
            OnWindowStateChanging(WindowState, WindowState.Minimized);
            SystemCommands.MinimizeWindow(this);
        }

        private void ExecuteRestoreWindowCommand(object target, ExecutedRoutedEventArgs e)
        {
            RestoreWindow();
        }

        protected void RestoreWindow()
        {
            // No WindowStateChanging event is raised for a restore.
            SystemCommands.RestoreWindow(this);
        }

        /// <summary>
        /// Rewrites the MINMAXINFO that lParam points to so that a maximized window fills the work
        /// area of the monitor nearest the window. Meant for derived classes that handle the
        /// min/max info message in OnWindowMessage.
        /// </summary>
        protected static void WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
        {
            var mmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));

            // Adjust the maximized size and position to fit the work area of the correct monitor
            const uint MONITOR_DEFAULTTONEAREST = 0x00000002;
            // The nearest-monitor flag makes MonitorFromWindow return a monitor even when the
            // window lies off every screen.
            var monitor = Win32.MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);

            // With no monitor handle the structure in lParam is left exactly as it arrived.
            if (monitor == IntPtr.Zero)
            {
                return;
            }

            var monitorInfo = Win32.GetMonitorInfo(monitor);
            var rcWorkArea = monitorInfo.rcWork;
            var rcMonitorArea = monitorInfo.rcMonitor;

            // The maximized position is the work area's offset inside the monitor. With the
            // monitor at (0,0)-(1920,1080) and a 40-pixel taskbar on the left, the work area is
            // (40,0)-(1920,1080), giving a position of (40,0).
            mmi.ptMaxPosition.x = Math.Abs(rcWorkArea.Left - rcMonitorArea.Left);
            mmi.ptMaxPosition.y = Math.Abs(rcWorkArea.Top - rcMonitorArea.Top);

            // With that same work area, the maximum size is 1880 by 1080.
            mmi.ptMaxSize.x = Math.Abs(rcWorkArea.Right - rcWorkArea.Left);
            mmi.ptMaxSize.y = Math.Abs(rcWorkArea.Bottom - rcWorkArea.Top);

            // The tracking maximum equals the maximized size, so resizing by hand cannot go beyond
            // the work area either.
            mmi.ptMaxTrackSize.x = mmi.ptMaxSize.x;
            mmi.ptMaxTrackSize.y = mmi.ptMaxSize.y;

            // Sets a fixed minimum drag size of 800 by 600, in the units the message uses.
            mmi.ptMinTrackSize.x = 800;
            mmi.ptMinTrackSize.y = 600;

            // Passing true frees the old structure contents before the edited copy is written back
            // into the caller's buffer.
            Marshal.StructureToPtr(mmi, lParam, true);
        }

        public bool IsWindowMaximizable
        {
            get => (bool)GetValue(IsWindowMaximizableProperty);
            set => SetValue(IsWindowMaximizableProperty, value);
        }

        public bool IsWindowMinimizable
        {
            get => (bool)GetValue(IsWindowMinimizableProperty);
            set => SetValue(IsWindowMinimizableProperty, value);
        }

        public bool IsWindowClosable
        {
            get => (bool)GetValue(IsWindowClosableProperty);
            set => SetValue(IsWindowClosableProperty, value);
        }

        public bool IsWindowRestorable
        {
            get => (bool)GetValue(IsWindowRestorableProperty);
            set => SetValue(IsWindowRestorableProperty, value);
        }

        /// <summary>
        /// Maps a mouse point to an HT value using the chrome's resize borders and caption height;
        /// windowPosition and mousePosition must be in the same coordinate space. With borders of
        /// 4, a caption of 30 and a window at (0,0)-(800,600): (2,2) gives TOPLEFT, (400,2) gives
        /// TOP, (400,20) gives CAPTION, (2,20) gives LEFT, (400,598) gives BOTTOM, and (400,300)
        /// gives CLIENT.
        /// </summary>
        protected static HT HitTestNca(WindowChrome chrome, Rect windowPosition, Point mousePosition)
        {
            var row = 1;
            var col = 1;
            var onResizeBorder = false;

            // The top band spans the resize border plus the caption height; onResizeBorder records
            // whether the point lies in the thin border strip itself.
            if (mousePosition.Y >= windowPosition.Top && mousePosition.Y < windowPosition.Top + chrome.ResizeBorderThickness.Top + chrome.CaptionHeight)
            {
                onResizeBorder = (mousePosition.Y < (windowPosition.Top + chrome.ResizeBorderThickness.Top));
                row = 0;
            }
            else if (mousePosition.Y < windowPosition.Bottom && mousePosition.Y >= windowPosition.Bottom - (int)chrome.ResizeBorderThickness.Bottom)
            {
                // The bottom band is only ResizeBorderThickness.Bottom tall, truncated to an
                // integer; there is no caption at the bottom.
                row = 2;
            }

            // The left edge test truncates ResizeBorderThickness.Left to an integer, while the
            // right edge test below uses the value as is.
            if (mousePosition.X >= windowPosition.Left && mousePosition.X < windowPosition.Left + (int)chrome.ResizeBorderThickness.Left)
            {
                col = 0;
            }
            else if (mousePosition.X < windowPosition.Right && mousePosition.X >= windowPosition.Right - chrome.ResizeBorderThickness.Right)
            {
                col = 2;
            }

            // At the left or right end of the caption, below the top border strip, the point is
            // moved to the middle row, so it resizes sideways and does not resize diagonally.
            if (row == 0 && col != 1 && onResizeBorder == false)
            {
                row = 1;
            }

            var hitTest = HitTestBorders[row, col];
            // The top middle cell counts as TOP only inside the border strip; anywhere else in the
            // caption band it becomes CAPTION, which lets the window be dragged.
            if (hitTest == HT.TOP && onResizeBorder == false)
                hitTest = HT.CAPTION;

            return hitTest;
        }

        public string MinimizeButtonTooltip
        {
            get => (string)GetValue(MinimizeButtonTooltipProperty);
            set => SetValue(MinimizeButtonTooltipProperty, value);
        }

        public string MaximizeButtonTooltip
        {
            get => (string)GetValue(MaximizeButtonTooltipProperty);
            set => SetValue(MaximizeButtonTooltipProperty, value);
        }

        public string RestoreButtonTooltip
        {
            get => (string)GetValue(RestoreButtonTooltipProperty);
            set => SetValue(RestoreButtonTooltipProperty, value);
        }

        public string CloseButtonTooltip
        {
            get => (string)GetValue(CloseButtonTooltipProperty);
            set => SetValue(CloseButtonTooltipProperty, value);
        }

        public Thickness MaximizedWindowMargin
        {
            get => (Thickness)GetValue(MaximizedWindowMarginProperty);
            set => SetValue(MaximizedWindowMarginProperty, value);
        }

        public Thickness HeaderButtonsMargin
        {
            get => (Thickness)GetValue(HeaderButtonsMarginProperty);
            set => SetValue(HeaderButtonsMarginProperty, value);
        }

        public bool IsManualZIndexEnabled
        {
            get => (bool)GetValue(IsManualZIndexEnabledProperty);
            set => SetValue(IsManualZIndexEnabledProperty, value);
        }

        /// <summary>
        /// Replaces any earlier helper. It needs to be called before Loaded for OnWindowShown to
        /// run; the position is saved in OnClosed.
        /// </summary>
        public void EnabledSaveRestorePositionHelper(string windowPositionSettingKey, ApplicationSettingsBase appSettings)
        {
            _saveRestorePositionHelper = new Windows.WindowSaveRestorePositionHelper(this, windowPositionSettingKey, appSettings);
        }

        public Thickness InnerBorderThickness
        {
            get => (Thickness)GetValue(InnerBorderThicknessProperty);
            set => SetValue(InnerBorderThicknessProperty, value);
        }

        public Brush InnerBorderBrush
        {
            get => (Brush)GetValue(InnerBorderBrushProperty);
            set => SetValue(InnerBorderBrushProperty, value);
        }

        #region ICloseable
        /// <summary>
        /// Explicit interface members let code that holds only an ICloseable close the window or
        /// set its result.
        /// </summary>
        void ICloseable.Close()
        {
            Close();
        }

        /// <summary>
        /// Forwards to Window.DialogResult. In WPF, setting it also closes the window, and setting
        /// it throws unless the window was opened with ShowDialog.
        /// </summary>
        bool? ICloseable.DialogResult { get => DialogResult; set => DialogResult = value; }

        #endregion
    }
}
