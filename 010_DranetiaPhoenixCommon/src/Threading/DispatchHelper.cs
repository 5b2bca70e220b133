using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Instrumentation.Dispatcher;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Public overloads on DispatcherObject resolve its Dispatcher and hand off to the internal
    /// Dispatcher overloads, which choose between running inline and marshalling through
    /// DispatcherWrapper.
    /// </summary>
    public static class DispatchHelper
    {
        #region Public Extension Method Implementation

        /// <summary>
        /// Extension method used to dispatch an action on the underlying dispatcher of an instance of <see cref="DispatcherObject"/>.
        /// </summary>
        /// <param name="targetObject">The target object.</param>
        /// <param name="action">The action to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly with <see cref="DispatcherObject.Dispatcher"/> value implied as input. If the thread cannot access the dispatcher
        /// (in other words, the thread doesn't have thread affinity), the method will forward the action to the dispatcher.</remarks>
        public static void DispatchIfNeeded(this DispatcherObject targetObject, Action action, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // Overloads without a priority use Normal.
            targetObject.DispatchIfNeeded(action, DispatcherPriority.Normal, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Extension method used to dispatch an action on the underlying dispatcher of an instance of <see cref="DispatcherObject"/>.
        /// </summary>
        /// <param name="targetObject">The target object.</param>
        /// <param name="action">The action to dispatch.</param>
        /// <param name="priority">The priority of the action to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly with <see cref="DispatcherObject.Dispatcher"/> value implied as input. If the thread cannot access the dispatcher
        /// (in other words, the thread doesn't have thread affinity), the method will forward the action to the dispatcher.</remarks>
        public static void DispatchIfNeeded(this DispatcherObject targetObject, Action action, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // A null target means there is nothing to marshal to, so the action runs on whatever
            // thread called.
            if (targetObject != null)
            {
                // Dispatcher is null for a frozen Freezable; the internal overload then runs the
                // action inline as well.
                targetObject.Dispatcher.DispatchIfNeeded(action, priority, callerFilePath, callerLineNumber);
            }
            else
            {
                // Invoke action directly if dispatcher isn't available
                action();
            }
        }

        /// <summary>
        /// Extension method used to dispatch a synchronous function on the underlying dispatcher of an instance of <see cref="DispatcherObject"/>.
        /// </summary>
        /// <typeparam name="T">The function return value type.</typeparam>
        /// <param name="targetObject">The target object.</param>
        /// <param name="func">The function to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The value returned by the executed function </returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly with <see cref="DispatcherObject.Dispatcher"/> value implied as input. If the thread cannot access the dispatcher
        /// (in other words, the thread doesn't have thread affinity), the method will forward the action to the dispatcher.</remarks>
        public static T DispatchIfNeeded<T>(this DispatcherObject targetObject, Func<T> func, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            return targetObject.DispatchIfNeeded(func, DispatcherPriority.Normal, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Extension method used to dispatch a synchronous function on the underlying dispatcher of an instance of <see cref="DispatcherObject"/>.
        /// </summary>
        /// <typeparam name="T">The function return value type.</typeparam>
        /// <param name="targetObject">The target object.</param>
        /// <param name="func">The function to dispatch.</param>
        /// <param name="priority">The priority with which to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The value returned by the executed function </returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly with <see cref="DispatcherObject.Dispatcher"/> value implied as input. If the thread cannot access the dispatcher
        /// (in other words, the thread doesn't have thread affinity), the method will forward the action to the dispatcher.</remarks>
        public static T DispatchIfNeeded<T>(this DispatcherObject targetObject, Func<T> func, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // Same fallback as the action form: a null target runs the function on the calling
            // thread.
            if (targetObject != null)
            {
                return targetObject.Dispatcher.DispatchIfNeeded(func, priority, callerFilePath, callerLineNumber);
            }

            // Invoke action directly if dispatcher isn't available
            return func();
        }


        /// <summary>
        /// Extension method used to dispatch an action on the underlying dispatcher of an instance of <see cref="DispatcherObject"/>.
        /// </summary>
        /// <param name="targetObject">The target object.</param>
        /// <param name="action">The action to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The Task instance associated with the action invoked on the dispatcher.</returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly with <see cref="DispatcherObject.Dispatcher"/> value implied as input. If the thread cannot access the dispatcher
        /// (in other words, the thread doesn't have thread affinity), the method will forward the action to the dispatcher.</remarks>
        public static Task DispatchIfNeededAsync(this DispatcherObject targetObject, Action action, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            return targetObject.DispatchIfNeededAsync(action, DispatcherPriority.Normal, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Extension method used to dispatch an action on the underlying dispatcher of an instance of <see cref="DispatcherObject"/>.
        /// </summary>
        /// <param name="targetObject">The target object.</param>
        /// <param name="action">The action to dispatch.</param>
        /// <param name="priority">The priority of the dispatcher operation.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The Task instance associated with the action invoked on the dispatcher.</returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly with <see cref="DispatcherObject.Dispatcher"/> value implied as input. If the thread cannot access the dispatcher
        /// (in other words, the thread doesn't have thread affinity), the method will forward the action to the dispatcher.</remarks>
        public static Task DispatchIfNeededAsync(this DispatcherObject targetObject, Action action, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // Unlike the synchronous forms, a null target sends the action to the thread pool, so
            // it never runs on the caller's thread and any exception is carried by the returned
            // task.
            if (targetObject != null)
            {
                // A frozen Freezable's null Dispatcher reaches the internal overload, which throws
                // ArgumentNullException instead of falling back.
                return targetObject.Dispatcher.DispatchIfNeededAsync(action, priority, callerFilePath, callerLineNumber).Task;
            }

            // Fall back to the thread pool when a dispatcher isn't available
            return Task.Run(action);
        }

        /// <summary>
        /// Extension method used to dispatch a function on the underlying dispatcher of an instance of <see cref="DispatcherObject"/>.
        /// </summary>
        /// <typeparam name="T">The function return value type.</typeparam>
        /// <param name="targetObject">The target object.</param>
        /// <param name="func">The function to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The Task instance associated with the action invoked on the dispatcher.</returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly with <see cref="DispatcherObject.Dispatcher"/> value implied as input. If the thread cannot access the dispatcher
        /// (in other words, the thread doesn't have thread affinity), the method will forward the action to the dispatcher.</remarks>
        public static Task<T> DispatchIfNeededAsync<T>(this DispatcherObject targetObject, Func<T> func, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            return targetObject.DispatchIfNeededAsync(func, DispatcherPriority.Normal, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Extension method used to dispatch a function on the underlying dispatcher of an instance of <see cref="DispatcherObject"/>.
        /// </summary>
        /// <typeparam name="T">The function return value type.</typeparam>
        /// <param name="targetObject">The target object.</param>
        /// <param name="action">The function to dispatch.</param>
        /// <param name="priority">The priority of the dispatcher operation.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The Task instance associated with the action invoked on the dispatcher.</returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly with <see cref="DispatcherObject.Dispatcher"/> value implied as input. If the thread cannot access the dispatcher
        /// (in other words, the thread doesn't have thread affinity), the method will forward the action to the dispatcher.</remarks>
        public static Task<T> DispatchIfNeededAsync<T>(this DispatcherObject targetObject, Func<T> action, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // Same as the action form: a null target runs on the thread pool, while a null
            // Dispatcher on a live target throws.
            if (targetObject != null)
            {
                return targetObject.Dispatcher.DispatchIfNeededAsync(action, priority, callerFilePath, callerLineNumber).Task;
            }

            // Fall back to the thread pool when a dispatcher isn't available
            return Task.Run(action);
        }
        #endregion // Public Extension Method Implementation

        #region Internal Extension Method
        /// <summary>
        /// Extension method used to dispatch an action on the underlying <see cref="Dispatcher"/>.
        /// </summary>
        /// <param name="dispatcher">The input dispatcher.</param>
        /// <param name="action">The action to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly. If the thread cannot access the dispatcher (in other words, the thread doesn't have thread affinity), the method 
        /// will forward the action to the dispatcher. If the dispatcher is null, the action is called directly.</remarks>
        internal static void DispatchIfNeeded(this Dispatcher dispatcher, Action action, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            dispatcher.DispatchIfNeeded(action, DispatcherPriority.Normal, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Extension method used to dispatch an action on the underlying <see cref="Dispatcher"/>.
        /// </summary>
        /// <param name="dispatcher">The input dispatcher.</param>
        /// <param name="action">The action to dispatch.</param>
        /// <param name="priority">The priority of the action to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly. If the thread cannot access the dispatcher (in other words, the thread doesn't have thread affinity), the method 
        /// will forward the action to the dispatcher. If the dispatcher is null, the action is called directly.</remarks>
        internal static void DispatchIfNeeded(this Dispatcher dispatcher, Action action, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // A null dispatcher runs the action inline, so callers outside WPF still get their
            // work done.
            if (dispatcher != null)
            {
                // Is dispatch needed?
                if (!dispatcher.CheckAccess())
                {
                    // Use dispatcher
                    DispatcherWrapper.Invoke(action, dispatcher, priority, true, callerFilePath, callerLineNumber);
                    return;
                }
            }

            // Dispatch not required, so invoke action directly
            action();
        }

        /// <summary>
        /// Extension method used to dispatch a synchronous function on the underlying <see cref="Dispatcher"/>.
        /// </summary>
        /// <typeparam name="T">The function return value type.</typeparam>
        /// <param name="dispatcher">The input dispatcher.</param>
        /// <param name="func">The function to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The value returned by the executed function </returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly. If the thread cannot access the dispatcher (in other words, the thread doesn't have thread affinity), the method 
        /// will forward the action to the dispatcher. If the dispatcher is null, the function is called directly.</remarks>
        internal static T DispatchIfNeeded<T>(this Dispatcher dispatcher, Func<T> func, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            return dispatcher.DispatchIfNeeded(func, DispatcherPriority.Normal, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Extension method used to dispatch a synchronous function on the underlying <see cref="Dispatcher"/>.
        /// </summary>
        /// <typeparam name="T">The function return value type.</typeparam>
        /// <param name="dispatcher">The input dispatcher.</param>
        /// <param name="func">The function to dispatch.</param>
        /// <param name="priority">The priority of the function to dispatch.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The value returned by the executed function </returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly. If the thread cannot access the dispatcher (in other words, the thread doesn't have thread affinity), the method 
        /// will forward the action to the dispatcher. If the dispatcher is null, the function is called directly.</remarks>
        internal static T DispatchIfNeeded<T>(this Dispatcher dispatcher, Func<T> func, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // When run inline, priority has no effect: the function runs at once, ahead of
            // anything already queued on the dispatcher.
            if (dispatcher != null)
            {
                // Is dispatch needed?
                if (!dispatcher.CheckAccess())
                {
                    // The caller waits for the UI thread to produce the result, so calling this
                    // while the UI thread is waiting on the caller blocks both.
                    return DispatcherWrapper.Invoke(func, dispatcher, priority, true, callerFilePath, callerLineNumber);
                }
            }

            // Dispatch not required, so invoke action directly
            return func();
        }

        /// <summary>
        /// Extension method used to dispatch an action on the underlying <see cref="Dispatcher"/>.
        /// </summary>
        /// <param name="dispatcher">The input dispatcher.</param>
        /// <param name="action">The action to dispatch.</param>
        /// <param name="priority">The priority of the dispatcher operation.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The <see cref="DispatcherOperation"/> of the asynchronous dispatcher operation.</returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly. If the thread cannot access the dispatcher (in other words, the thread doesn't have thread affinity), the method 
        /// will forward the action to the dispatcher. This method will throw an exception if a null dispatcher is used as input.</remarks>
        internal static DispatcherOperation DispatchIfNeededAsync(this Dispatcher dispatcher, Action action, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // Unlike the synchronous forms, a null dispatcher throws here instead of running
            // inline.
            if (dispatcher == null)
            {
                throw new ArgumentNullException(nameof(dispatcher), "Cannot be null.");
            }

            return DispatcherWrapper.InvokeAsync(action, dispatcher, priority, true, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Extension method used to dispatch a synchronous function on the underlying <see cref="Dispatcher"/>.
        /// </summary>
        /// <typeparam name="T">The function return value type.</typeparam>
        /// <param name="dispatcher">The input dispatcher.</param>
        /// <param name="func">The function to dispatch.</param>
        /// <param name="priority">The priority of the dispatcher operation.</param>
        /// <param name="callerFilePath">This parameter is used to track the file path of the caller. Do not manually set it.</param>
        /// <param name="callerLineNumber">This parameter is used to track the line number of the caller. Do not manually set it.</param>
        /// <returns>The <see cref="DispatcherOperation"/> of the asynchronous dispatcher operation.</returns>
        /// <remarks>This extension method will check if the dispatcher has access (in other words, the thread affinity). If the thread can access the dispatcher, 
        /// the action will be called directly. If the thread cannot access the dispatcher (in other words, the thread doesn't have thread affinity), the method 
        /// will forward the action to the dispatcher. This method will throw an exception if a null dispatcher is used as input.</remarks>
        internal static DispatcherOperation<T> DispatchIfNeededAsync<T>(this Dispatcher dispatcher, Func<T> func, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            if (dispatcher == null)
            {
                throw new ArgumentNullException(nameof(dispatcher), "Cannot be null.");
            }

            return DispatcherWrapper.InvokeAsync(func, dispatcher, priority, true, callerFilePath, callerLineNumber);
        }
        #endregion // Internal Extension Method
    }
}
