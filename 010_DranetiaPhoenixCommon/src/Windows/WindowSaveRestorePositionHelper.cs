using System;
using System.Configuration;
using System.Globalization;
using System.Windows;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Keeps a window's position, size and maximized state in a string setting of the
    /// application's settings, as "left,top,width,height,state" in invariant culture. The setting
    /// named by the key must be declared in those settings.
    /// </summary>
    public class WindowSaveRestorePositionHelper
    {
        private readonly Window _window;
        private readonly string _settingKey;
        private readonly ApplicationSettingsBase _appSettings;

        public WindowSaveRestorePositionHelper(Window window, string windowPositionSettingKey, ApplicationSettingsBase appSettings)
        {
            _window = window;
            _settingKey = windowPositionSettingKey;
            _appSettings = appSettings;
        }

        /// <summary>
        /// Moves the window to the saved place, kept on the workspace. Nothing happens when no
        /// valid position was saved.
        /// </summary>
        public void OnWindowShown()
        {
            var saved = _appSettings[_settingKey] as string;
            var parts = saved?.Split(',');
            if (parts == null || parts.Length != 5)
            {
                return;
            }

            var values = new double[4];
            for (var i = 0; i < 4; i++)
            {
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                {
                    Log.Warn("Ignoring the saved window position " + saved);
                    return;
                }
            }

            new MoveWindowHelper(_window).MoveAndResizeWindow(values[0], values[1], values[2], values[3]);
            if (Enum.TryParse(parts[4], out WindowState state) && state == WindowState.Maximized)
            {
                _window.WindowState = WindowState.Maximized;
            }
        }

        /// <summary>
        /// Saves the normal (restored) bounds and whether the window is maximized. A minimized
        /// window is saved as normal.
        /// </summary>
        public void SaveCurrentWindowPosition()
        {
            var bounds = _window.WindowState == WindowState.Normal
                ? new Rect(_window.Left, _window.Top, _window.ActualWidth, _window.ActualHeight)
                : _window.RestoreBounds;
            if (bounds.IsEmpty)
            {
                return;
            }

            var state = _window.WindowState == WindowState.Maximized ? WindowState.Maximized : WindowState.Normal;
            _appSettings[_settingKey] = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}",
                bounds.Left, bounds.Top, bounds.Width, bounds.Height, state);
            _appSettings.Save();
        }
    }
}
