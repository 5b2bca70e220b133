using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Dranetia.Phoenix.Common.Services.ForegroundApp
{
    /// <summary>
    /// Tells whether the window in the foreground belongs to this process, or to a process with
    /// one of the names added through <see cref="AddAppActiveProcessNames"/> (helper programs whose
    /// windows count as part of the application). The foreground window is checked twice a second
    /// and <see cref="IsAppActive"/> raises PropertyChanged when the answer changes.
    /// </summary>
    public class ForegroundAppService : IForegroundAppService, INotifyPropertyChanged, IDisposable
    {
        private const int CheckIntervalMilliseconds = 500;

        private readonly HashSet<string> _appProcessNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Timer _timer;
        private bool _isAppActive = true;

        public ForegroundAppService()
        {
            _appProcessNames.Add(Process.GetCurrentProcess().ProcessName);
            _timer = new Timer(state => CheckForegroundWindow(), null, 0, CheckIntervalMilliseconds);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsAppActive
        {
            get { return _isAppActive; }
            private set
            {
                if (_isAppActive == value)
                    return;
                _isAppActive = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAppActive)));
            }
        }

        public void AddAppActiveProcessNames(IList<string> list)
        {
            lock (_appProcessNames)
            {
                foreach (var name in list)
                    _appProcessNames.Add(name);
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }

        private void CheckForegroundWindow()
        {
            var window = GetForegroundWindow();
            if (window == IntPtr.Zero)
                return;

            GetWindowThreadProcessId(window, out var processId);
            try
            {
                using (var process = Process.GetProcessById((int)processId))
                {
                    lock (_appProcessNames)
                    {
                        IsAppActive = _appProcessNames.Contains(process.ProcessName);
                    }
                }
            }
            catch (ArgumentException)
            {
                // The process ended between the two calls; the next check decides.
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);
    }
}
