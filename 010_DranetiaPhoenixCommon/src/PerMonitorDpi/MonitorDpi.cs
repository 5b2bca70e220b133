using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Dranetia.Phoenix.Common.Windows;

namespace Dranetia.Phoenix.Common.PerMonitorDpi
{
    /// <summary>
    /// DPI of the monitor a window is on, against the 96 DPI that WPF units are based on.
    /// </summary>
    public static class MonitorDpi
    {
        private const double DefaultDpi = 96.0;

        [DllImport("shcore.dll")]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, MonitorDpiType dpiType, out uint dpiX, out uint dpiY);

        /// <summary>
        /// Device pixels per WPF unit on the window's monitor: 1.5 at 144 DPI. 1 when the window
        /// has no handle yet or the system cannot tell.
        /// </summary>
        public static double GetScaleRatioForWindow(Window window)
        {
            var handle = new WindowInteropHelper(window).Handle;
            if (handle == IntPtr.Zero)
            {
                return 1.0;
            }

            try
            {
                var monitor = Win32.MonitorFromWindow(handle, (uint)MonitorOpts.MONITOR_DEFAULTTONEAREST);
                if (GetDpiForMonitor(monitor, MonitorDpiType.MDT_EFFECTIVE_DPI, out var dpiX, out _) == 0 && dpiX > 0)
                {
                    return dpiX / DefaultDpi;
                }
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // Before Windows 8.1 there is no per-monitor DPI; the window's own scale applies.
            }

            var source = PresentationSource.FromVisual(window);
            return source?.CompositionTarget?.TransformToDevice.M11 ?? 1.0;
        }
    }

    public static class WindowDpiExtensions
    {
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, DeviceCaps nIndex);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// The display's custom scaling: its physical height over the height Windows reports, for
        /// example 1440 against 1080 gives 1.33. 1 when no scaling is set.
        /// </summary>
        public static double GetCustomScalingFactor(this Window window)
        {
            var handle = new WindowInteropHelper(window).Handle;
            var hdc = GetDC(handle);
            try
            {
                var logicalHeight = GetDeviceCaps(hdc, DeviceCaps.VERTRES);
                var physicalHeight = GetDeviceCaps(hdc, DeviceCaps.DESKTOPVERTRES);
                return logicalHeight > 0 && physicalHeight > 0 ? (double)physicalHeight / logicalHeight : 1.0;
            }
            finally
            {
                ReleaseDC(handle, hdc);
            }
        }
    }
}
