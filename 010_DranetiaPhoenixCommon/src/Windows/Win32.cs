using System;
using System.Runtime.InteropServices;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Win32 calls for placing windows on monitors.
    /// </summary>
    public static class Win32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

        [DllImport("user32.dll", EntryPoint = "GetMonitorInfo", CharSet = CharSet.Auto)]
        private static extern bool GetMonitorInfoNative(IntPtr hMonitor, ref MONITORINFO lpmi);

        /// <summary>
        /// The monitor's full and work-area rectangles, in device pixels.
        /// </summary>
        public static MONITORINFO GetMonitorInfo(IntPtr monitor)
        {
            var info = new MONITORINFO { cbSize = Marshal.SizeOf(typeof(MONITORINFO)) };
            GetMonitorInfoNative(monitor, ref info);
            return info;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public int Width => Right - Left;

        public int Height => Bottom - Top;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MONITORINFO
    {
        public int cbSize;
        public RECT rcMonitor;
        public RECT rcWork;
        public uint dwFlags;
    }

    /// <summary>
    /// Window messages that the themed windows react to.
    /// </summary>
    public enum WindowMessage
    {
        ENTERSIZEMOVE = 0x0231,
        EXITSIZEMOVE = 0x0232
    }

    /// <summary>
    /// WM_NCHITTEST results: where on the window frame a point lies.
    /// </summary>
    public enum HT
    {
        CAPTION = 2,
        CLIENT = 1,
        LEFT = 10,
        RIGHT = 11,
        TOP = 12,
        TOPLEFT = 13,
        TOPRIGHT = 14,
        BOTTOM = 15,
        BOTTOMLEFT = 16,
        BOTTOMRIGHT = 17
    }
}
