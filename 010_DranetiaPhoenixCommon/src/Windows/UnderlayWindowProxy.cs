/*
 * Starts a separate UnderlayWindow.exe process linked to a WPF window, passing the window's native
 * handle and a background colour as command-line arguments. If the window has no handle yet, the
 * launch waits for its SourceInitialized event; otherwise the constructor starts it at once. The
 * process starts on a background task, and the outcome is published through a task completion
 * source. Dispose and the finalizer both run the same shutdown, which asks the process to close
 * its main window and kills it if that returns false.
 */
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Windows
{
    public class UnderlayWindowProxy : IDisposable
    {
        /// <summary>
        /// Black is used when there is no current application or no "ColorD3" resource is found.
        /// </summary>
        private static readonly Color DEFAULT_BACKGROUND_COLOR = (Color)(Application.Current?.TryFindResource("ColorD3") ?? Colors.Black);

        /// <summary>
        /// Faults with the start exception, is cancelled if disposal came first, and otherwise
        /// resolves with the underlay window handle.
        /// </summary>
        private readonly TaskCompletionSource<IntPtr> _startedTaskCompletionSource = new TaskCompletionSource<IntPtr>();

        private readonly int _windowColorWin32;

        private IntPtr _friendWindowHandle;

        private IntPtr _underlayWindowHandle;

        private Process _underlayWindowProcess;

        private bool _isDisposed;

        public UnderlayWindowProxy(Window friendWindow) : this(friendWindow, DEFAULT_BACKGROUND_COLOR)
        {
        }

        public UnderlayWindowProxy(Window friendWindow, Color backgroundColor)
        {
            _windowColorWin32 = backgroundColor.ToOle();
            _friendWindowHandle = new WindowInteropHelper(friendWindow).Handle;

            // The handle stays zero until the window's native source exists, so the launch is
            // deferred until then.
            if (_friendWindowHandle == IntPtr.Zero)
            {
                friendWindow.SourceInitialized += FriendWindow_SourceInitialized;
            }
            else
            {
                StartUnderlayWindow();
            }
        }

        ~UnderlayWindowProxy()
        {
            EnsureProcessIsShutdown();
        }

        public Task<IntPtr> UnderlayProcssStarted => _startedTaskCompletionSource.Task;

        public IntPtr UnderlayWindowHandle => _underlayWindowHandle;

        private void FriendWindow_SourceInitialized(object sender, EventArgs e)
        {
            var window = (Window)sender;
            // Unsubscribing first means this handler starts the process at most once.
            window.SourceInitialized -= FriendWindow_SourceInitialized;
            _friendWindowHandle = new WindowInteropHelper(window).EnsureHandle();
            StartUnderlayWindow();
        }

        private void StartUnderlayWindow()
        {
            if (_friendWindowHandle == IntPtr.Zero)
            {
                throw new InvalidOperationException("Tracked window must have a valid window handle.");
            }

            // IntPtr formats as decimal, so a handle of 0x1A2B is passed as "6699", followed by a
            // space and the colour value.
            var processStartInfo = new ProcessStartInfo("UnderlayWindow.exe", $"{_friendWindowHandle} {_windowColorWin32}") { UseShellExecute = false };

            Task.Run(() =>
            {
                // Disposal is checked only once, when the task begins, not while the process is
                // starting.
                if (_isDisposed)
                {
                    _startedTaskCompletionSource.SetCanceled();
                    return;
                }

                try
                {
                    _underlayWindowProcess = Process.Start(processStartInfo);
                    // Waits up to 5000 ms. If no main window exists by then, the handle read next
                    // can be zero, and that zero becomes the task result.
                    _underlayWindowProcess.WaitForInputIdle(5000);
                    _underlayWindowHandle = _underlayWindowProcess.MainWindowHandle;
                    Log.Info($"Started UnderlayWindow process. PID={_underlayWindowProcess.Id}, "
                        + $"UnderlayWindow handle={_underlayWindowHandle}, "
                        + $"Related window handle={_friendWindowHandle}.");
                }
                catch (InvalidOperationException e)
                {
                    _startedTaskCompletionSource.SetException(e);
                    Log.Error($"Probable timeout starting UnderlayWindow for window with handle {_friendWindowHandle}.", e);
                }
                catch (Exception e)
                {
                    _startedTaskCompletionSource.SetException(e);
                    Log.Error($"Unknown error starting UnderlayWindow for window with handle {_friendWindowHandle}.", e);
                }
                finally
                {
                    // Has no effect after SetException, so a failed start stays faulted.
                    _startedTaskCompletionSource.TrySetResult(_underlayWindowHandle);
                }
            });
        }

        public void EnsureProcessIsShutdown()
        {
            try
            {
                if (_underlayWindowProcess != null && !_underlayWindowProcess.HasExited)
                {
                    if (!_underlayWindowProcess.CloseMainWindow())
                    {
                        _underlayWindowProcess.Kill();
                    }
                }
            }
            catch (Exception e)
            {
                Log.DebugException(e);
            }
        }

        public void Dispose()
        {
            EnsureProcessIsShutdown();
            // The flag is set after shutdown, so a start task that has not yet checked it cancels
            // instead of launching.
            _isDisposed = true;
        }
    }
}
