using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Instrumentation.Dispatcher
{
    /// <summary>
    /// Runs work on a WPF <see cref="System.Windows.Threading.Dispatcher"/>. With
    /// <c>logExceptions</c> set, an exception thrown by the work is logged with the caller's file
    /// and line before it goes on to the dispatcher (or to the waiting caller).
    /// </summary>
    public static class DispatcherWrapper
    {
        /// <summary>
        /// Invoke waits until the action has run, and an exception it throws comes back to this
        /// caller.
        /// </summary>
        public static void Invoke(Action action, System.Windows.Threading.Dispatcher dispatcher, DispatcherPriority priority = DispatcherPriority.Normal, bool logExceptions = true, [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1)
        {
            dispatcher.Invoke(Wrap(action, logExceptions, callerFilePath, callerLineNumber), priority);
        }

        /// <summary>
        /// Returns the function's result once it has run on the dispatcher thread.
        /// </summary>
        public static T Invoke<T>(Func<T> func, System.Windows.Threading.Dispatcher dispatcher, DispatcherPriority priority = DispatcherPriority.Normal, bool logExceptions = true, [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1)
        {
            return dispatcher.Invoke(Wrap(func, logExceptions, callerFilePath, callerLineNumber), priority);
        }

        public static DispatcherOperation InvokeAsync(Action action, System.Windows.Threading.Dispatcher dispatcher, DispatcherPriority priority = DispatcherPriority.Normal, bool logExceptions = true, [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1)
        {
            return dispatcher.InvokeAsync(Wrap(action, logExceptions, callerFilePath, callerLineNumber), priority);
        }

        /// <summary>
        /// The token only affects the queued operation; it is never passed into the action itself.
        /// </summary>
        public static DispatcherOperation InvokeAsync(Action action, System.Windows.Threading.Dispatcher dispatcher, CancellationToken cancellationToken, DispatcherPriority priority = DispatcherPriority.Normal, bool logExceptions = true, [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1)
        {
            return dispatcher.InvokeAsync(Wrap(action, logExceptions, callerFilePath, callerLineNumber), priority, cancellationToken);
        }

        public static DispatcherOperation<T> InvokeAsync<T>(Func<T> func, System.Windows.Threading.Dispatcher dispatcher, DispatcherPriority priority = DispatcherPriority.Normal, bool logExceptions = true, [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1)
        {
            return dispatcher.InvokeAsync(Wrap(func, logExceptions, callerFilePath, callerLineNumber), priority);
        }

        private static Action Wrap(Action action, bool logExceptions, string callerFilePath, int callerLineNumber)
        {
            // Without logging, the delegate is passed on unchanged and no wrapper is made.
            if (!logExceptions)
                return action;

            return () =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    // The caller's file and line go into the text because the log's own caller
                    // information would point into this class.
                    Log.WarnException($"Dispatched action from {callerFilePath}:{callerLineNumber} failed.", ex);
                    // A bare throw keeps the original stack trace, and the exception still reaches
                    // the dispatcher or the waiting caller; logging does not swallow it.
                    throw;
                }
            };
        }

        /// <summary>
        /// This is the same as the Action form, but it passes the function's result through.
        /// </summary>
        private static Func<T> Wrap<T>(Func<T> func, bool logExceptions, string callerFilePath, int callerLineNumber)
        {
            if (!logExceptions)
                return func;

            return () =>
            {
                try
                {
                    return func();
                }
                catch (Exception ex)
                {
                    Log.WarnException($"Dispatched function from {callerFilePath}:{callerLineNumber} failed.", ex);
                    throw;
                }
            };
        }
    }
}
