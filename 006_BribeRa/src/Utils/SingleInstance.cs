/*
 * Keeps a single running copy of a WPF app by using a named event keyed to the assembly's Guid
 * attribute. A later copy signals that event and throws. The first copy's background loop wakes on
 * each signal and restores its main window.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace BribeRa.Utils
{
    internal class SingleInstance : IDisposable
    {
        private EventWaitHandle _eventWaitHandle;

        /// <summary>
        /// Takes the first GuidAttribute on the executing assembly. GetValue(0) throws if the
        /// assembly declares none.
        /// </summary>
        private string AppGuid => ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value;

        public SingleInstance()
        {
            Init();
        }

        private void Init()
        {
            try
            {
                // Opening succeeds only if another process created the event. Set wakes that
                // process, and the exception reaches the constructor's caller because only open
                // failures are caught.
                _eventWaitHandle = EventWaitHandle.OpenExisting(AppGuid);
                _eventWaitHandle.Set();
                _eventWaitHandle.Close();
                throw new Exception("Application already running");
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                // AutoReset lets each Set release one WaitOne and reset itself, so each signal
                // gives exactly one restore.
                _eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, AppGuid);
                Task.Run(() => ShowWhenSet());
            }

        }

        private void ShowWhenSet()
        {
            while (_eventWaitHandle.WaitOne())
            {
                // BeginInvoke queues the restore on the dispatcher thread, because window members
                // cannot be touched from this pool thread.
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    Application.Current.MainWindow.Show();

                    if (Application.Current.MainWindow.WindowState == WindowState.Minimized)
                    {
                        Application.Current.MainWindow.WindowState = WindowState.Normal;
                    }
                    Application.Current.MainWindow.Activate();
                }));
            }
        }
      

        public void Dispose()
        {
            _eventWaitHandle?.Close();
        }
    }
}
