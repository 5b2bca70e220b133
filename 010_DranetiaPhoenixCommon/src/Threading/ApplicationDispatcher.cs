/*
 * Adapts a WPF Dispatcher to IDispatcher. The Dispatch overloads go through the DispatchIfNeeded
 * extensions: these run the delegate on the calling thread when it already has access or the
 * dispatcher is null, and otherwise hand it to DispatcherWrapper.Invoke and wait for it. The
 * InvokeAsync overloads make no access check; they call DispatcherWrapper.InvokeAsync and return
 * the Task of the operation it returns. Overloads without a priority use Normal, and every
 * overload passes the caller path and line along.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Instrumentation.Dispatcher;

namespace Dranetia.Phoenix.Common.Threading
{
    public class ApplicationDispatcher : IDispatcher
    {
        /// <summary>
        /// No null check is made. With a null dispatcher, Dispatch runs delegates directly on the
        /// caller's thread.
        /// </summary>
        public ApplicationDispatcher (Dispatcher dispatcher)
        {
            this.UnderlyingDispatcher = dispatcher;
        }

        public void Dispatch(Action action, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            this.Dispatch(action, DispatcherPriority.Normal, callerFilePath, callerLineNumber);
        }

        public void Dispatch(Action action, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            this.UnderlyingDispatcher.DispatchIfNeeded(action, priority, callerFilePath, callerLineNumber);
        }

        public T Dispatch<T>(Func<T> func, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            return this.Dispatch(func, DispatcherPriority.Normal, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Returns the function's value whether it ran inline or was marshalled to the dispatcher
        /// thread.
        /// </summary>
        public T Dispatch<T>(Func<T> func, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            return this.UnderlyingDispatcher.DispatchIfNeeded(func, priority, callerFilePath, callerLineNumber);
        }

        public Task InvokeAsync(Action dispatcherAction, DispatcherPriority priority = DispatcherPriority.Normal, [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1)
        {
            return DispatcherWrapper.InvokeAsync(dispatcherAction, this.UnderlyingDispatcher, priority, true, callerFilePath, callerLineNumber).Task;
        }

        public Task InvokeAsync(Action dispatcherAction, CancellationToken cancellationToken, DispatcherPriority priority = DispatcherPriority.Normal, [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1)
        {
            return DispatcherWrapper.InvokeAsync(dispatcherAction, this.UnderlyingDispatcher, cancellationToken, priority, true, callerFilePath, callerLineNumber).Task;
        }

        /// <summary>
        /// These caller parameters have no caller-info attributes, so they stay null and -1 unless
        /// the caller passes them explicitly.
        /// </summary>
        public Task<T> InvokeAsync<T>(Func<T> dispatcherAction, DispatcherPriority priority = DispatcherPriority.Normal, string callerFilePath = null, int callerLineNumber = -1)
        {
            return DispatcherWrapper.InvokeAsync<T>(dispatcherAction, this.UnderlyingDispatcher, priority, true, callerFilePath, callerLineNumber).Task;
        }

        public Dispatcher UnderlyingDispatcher { get; }

        #region Object Method Overrides
        public override string ToString()
        {
            // Shows the managed id of the dispatcher's own thread, for example "Thread = 7", not
            // the id of the calling thread.
            return string.Format("Thread = {0}", this.UnderlyingDispatcher.Thread.ManagedThreadId);
        }
        #endregion // Object Method Overrides
    }
}
