using System;
using System.Runtime.InteropServices;
namespace SUPCheck
{
    public class WindowPosition
    {
        /// <summary>
        /// Sequential layout makes the field order match the native rectangle that GetWindowRect
        /// fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Rect
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }
        [DllImport("user32.dll")]
        static extern bool GetWindowRect(HandleRef hwnd, out Rect rectangle);
        /// <summary>
        /// The rectangle is in screen coordinates; if the native call fails, the result is ignored
        /// and all fields stay zero.
        /// </summary>
        public static Rect GetWindowPosition(IntPtr handle)
        {
            Rect rect;
            rect = new Rect();
            GetWindowRect(new HandleRef(null, handle), out rect);
            return rect;
        }
    }
}
