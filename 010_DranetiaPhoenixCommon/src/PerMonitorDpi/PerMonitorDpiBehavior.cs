using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.PerMonitorDpi
{
    /// <summary>
    /// Keeps a window's content at the right size when it is moved to a monitor with another DPI:
    /// on WM_DPICHANGED the content is scaled from the DPI the window started with to the new one,
    /// and the window takes the bounds that the system suggests.
    /// </summary>
    public class PerMonitorDpiBehavior
    {
        private const int WM_DPICHANGED = 0x02E0;

        private readonly Window _window;
        private double _systemDpiScale = 1.0;

        public PerMonitorDpiBehavior(Window window)
        {
            _window = window;
            _window.SourceInitialized += Window_SourceInitialized;
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            var source = (HwndSource)PresentationSource.FromVisual(_window);
            if (source == null)
            {
                return;
            }

            _systemDpiScale = source.CompositionTarget.TransformToDevice.M11;
            source.AddHook(WndProc);
            ApplyScale(MonitorDpi.GetScaleRatioForWindow(_window));
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_DPICHANGED)
            {
                // The low word of wParam is the new horizontal DPI.
                ApplyScale((wParam.ToInt64() & 0xFFFF) / 96.0);
                var suggested = (Windows.RECT)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(Windows.RECT));
                _window.Left = suggested.Left / _systemDpiScale;
                _window.Top = suggested.Top / _systemDpiScale;
                _window.Width = suggested.Width / _systemDpiScale;
                _window.Height = suggested.Height / _systemDpiScale;
                handled = true;
            }

            return IntPtr.Zero;
        }

        private void ApplyScale(double monitorScale)
        {
            var scale = monitorScale / _systemDpiScale;
            if (_window.Content is FrameworkElement content)
            {
                content.LayoutTransform = Math.Abs(scale - 1.0) < 0.001 ? Transform.Identity : new ScaleTransform(scale, scale);
            }
        }
    }
}
