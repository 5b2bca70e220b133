/*
 * Keeps one instance per assembly GUID alive through a named event: a later instance signals the
 * event and throws, while the first waits on it in a background loop and brings its main window
 * forward each time it is signalled.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace SyreVik.Utils
{
    internal class SingleInstance : IDisposable {

        private EventWaitHandle _eventWaitHandle;

        /// <summary>
        /// Reads the assembly's GuidAttribute; GetValue(0) throws if the attribute is absent.
        /// </summary>
        private static string AppGuid => ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value;

        public SingleInstance() {
            Init();
        }

        private void Init() {
            
            try {
                _eventWaitHandle = EventWaitHandle.OpenExisting(AppGuid);
                _eventWaitHandle.Set();
                _eventWaitHandle.Close();
                // Thrown after signalling so construction fails in the second instance; it is not
                // caught here.
                throw new Exception("Application already running");
            } catch (WaitHandleCannotBeOpenedException) {
                _eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, AppGuid);
                Task.Run(ShowWhenSet);
            }
        }

        private void ShowWhenSet() {
            // AutoReset means each Set wakes this loop once; window work is marshalled to the UI
            // thread.
            while (_eventWaitHandle.WaitOne()) {
                Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                    Application.Current.MainWindow?.Show();
                    if (Application.Current.MainWindow != null && Application.Current.MainWindow.WindowState == WindowState.Minimized) {
                        Application.Current.MainWindow.WindowState = WindowState.Normal;
                    }
                    Application.Current.MainWindow?.Activate();
                }));
            }
        }

        public void Dispose() {
            _eventWaitHandle?.Close();
        }
    }
}
