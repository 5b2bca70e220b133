using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Contract for running work on the WPF UI thread, with the caller's file and line passed along
    /// so the code that queued the work can be traced.
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// The WPF dispatcher this wrapper targets, for callers that need the raw Dispatcher API.
        /// </summary>
        Dispatcher UnderlyingDispatcher { get; }

        /// <summary>
        /// Dispatches the action to the UI thread then return. This can from any thread.
        /// 
        /// Recommend that you use GetAction() in Dranetia.Phoenix.Common.Tracing to correctly
        /// put in flags signifying the code that had asked the BeginInvoke (callerFilePath: GetFilePath, callerLineNumber: GetFileLineNumber).
        /// For purpose of ease of use, the defaulted callerFilePath and callerLineNumber is set to CallerFilePath CallerLineNumber
        /// CallerFilePath will get the fill file path like :... phoenix\mappingdatabasetool\main\file.cs
        /// CallerLineNumber will get you the line number in the method it was called, it won't get you anything in the action lambda or delegate you send to it
        /// </summary>
        /// <param name="action">
        /// The action to execute
        /// </param>
        /// <param name="callerFilePath">
        /// The file it calls from
        /// </param>
        /// <param name="callerLineNumber">
        /// The line it calls from. 
        /// </param>
        void Dispatch(Action action, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1);

        /// <summary>
        /// Dispatches the action to the UI thread then waits for the action to complete before returning. This can from any thread.
        /// 
        /// This call does not dead lock if you invoke on the UI thread from the UI thread or if you only use the UI thread to invoke UI actions
        /// on another object. Example:
        /// 
        /// UIThreadQueue.Dispatch(() => DoStuff());
        /// 
        /// This call will deadlock if you do the following:
        /// 
        /// Task.New(() =>
        /// {
        ///   UIThreadQueue.Dispatch(() => DoStuff());
        /// });
        /// 
        /// Recommend that you use GetAction() in Dranetia.Phoenix.Common.Tracing to correctly
        /// put in flags signifying the code that had asked the Invoke (callerFilePath: GetFilePath, callerLineNumber: GetFileLineNumber).
        /// For purpose of ease of use, the defaulted callerFilePath and callerLineNumber is set to CallerFilePath CallerLineNumber
        /// CallerFilePath will get the fill file path like :... phoenix\mappingdatabasetool\main\file.cs
        /// CallerLineNumber will get you the line number in the method it was called, it won't get you anything in the action lambda or delegate you send to it
        /// </summary>
        /// <param name="action">
        /// The action to execute
        /// </param>
        /// <param name="callerFilePath">
        /// The file it calls from
        /// </param>
        /// <param name="callerLineNumber">
        /// The line it calls from. 
        /// </param>
        void Dispatch(Action action, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1);

        /// <summary>
        /// Dispatches the func to the UI thread and gets the results then returns them. This can from any thread.
        /// This will also return a value from the func since it is a generic.
        /// 
        /// This call does not dead lock if you invoke on the UI thread from the UI thread or if you only use the UI thread to invoke UI actions
        /// on another object. Example:
        /// 
        /// UIThreadQueue.Dispatch(() => DoStuff());
        /// 
        /// This call will deadlock if you do the following:
        /// 
        /// Task.New(() =>
        /// {
        ///   UIThreadQueue.Dispatch(() => DoStuff());
        /// });
        /// 
        /// Recommend that you use GetAction() in Dranetia.Phoenix.Common.Tracing to correctly
        /// put in flags signifying the code that had asked the BeginInvoke (callerFilePath: GetFilePath, callerLineNumber: GetFileLineNumber).
        /// For purpose of ease of use, the defaulted callerFilePath and callerLineNumber is set to CallerFilePath CallerLineNumber
        /// CallerFilePath will get the fill file path like :... phoenix\mappingdatabasetool\main\file.cs
        /// CallerLineNumber will get you the line number in the method it was called, it won't get you anything in the action lambda or delegate you send to it
        /// </summary>
        /// <param name="func">
        /// The func to execute.
        /// </param>
        /// <param name="callerFilePath">
        /// The file it calls from
        /// </param>
        /// <param name="callerLineNumber">
        /// The line it calls from. 
        /// </param>
        /// <returns>
        /// The resulting value from the func execution.
        /// </returns>
        T Dispatch<T>(Func<T> func, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1);

        /// <summary>
        /// Dispatches the func to the UI thread and gets the results then returns them. This can from any thread.
        /// This will also return a value from the func since it is a generic.
        /// 
        /// This call does not dead lock if you invoke on the UI thread from the UI thread or if you only use the UI thread to invoke UI actions
        /// on another object. Example:
        /// 
        /// UIThreadQueue.Dispatch(() => DoStuff());
        /// 
        /// This call will deadlock if you do the following:
        /// 
        /// Task.New(() =>
        /// {
        ///   UIThreadQueue.Dispatch(() => DoStuff());
        /// });
        /// 
        /// Recommend that you use GetAction() in Dranetia.Phoenix.Common.Tracing to correctly
        /// put in flags signifying the code that had asked the BeginInvoke (callerFilePath: GetFilePath, callerLineNumber: GetFileLineNumber).
        /// For purpose of ease of use, the defaulted callerFilePath and callerLineNumber is set to CallerFilePath CallerLineNumber
        /// CallerFilePath will get the fill file path like :... phoenix\mappingdatabasetool\main\file.cs
        /// CallerLineNumber will get you the line number in the method it was called, it won't get you anything in the action lambda or delegate you send to it
        /// </summary>
        /// <param name="func">
        /// The func to execute.
        /// </param>
        /// <param name="callerFilePath">
        /// The file it calls from
        /// </param>
        /// <param name="callerLineNumber">
        /// The line it calls from. 
        /// </param>
        /// <returns>
        /// The resulting value from the func execution.
        /// </returns>
        T Dispatch<T>(Func<T> func, DispatcherPriority priority, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1);

        /// <summary>
        /// Invokes the provided delegate and returns a task that represents the execution of the delegate
        /// </summary>
        /// <param name="dispatcherAction">
        /// The delegate we will invoke
        /// </param>
        /// <param name="priority">
        /// The DispatcherPriority level. Defaults to Normal
        /// </param>
        /// <param name="callerFilePath">
        /// The file it calls from
        /// </param>
        /// <param name="callerLineNumber">
        /// The line it calls from. 
        /// </param>
        /// <returns>
        /// Task on the completed method. This the task that will be complete when we execute the Invoke
        /// </returns>
        Task InvokeAsync(Action dispatcherAction, DispatcherPriority priority = DispatcherPriority.Normal,
            [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1);

        /// <summary>
        /// Invokes the provided delegate and returns a task that represents the execution of the delegate
        /// </summary>
        /// <param name="dispatcherAction">
        /// The delegate we will invoke
        /// </param>
        /// <param name="cancellationToken">
        /// The cancellationToken that will cancel the delegate
        /// </param>
        /// <param name="priority">
        /// The DispatcherPriority level. Defaults to Normal
        /// </param>
        /// <param name="callerFilePath">
        /// The file it calls from
        /// </param>
        /// <param name="callerLineNumber">
        /// The line it calls from. 
        /// </param>
        /// <returns>
        /// Returns a Task from the Invoked action
        /// </returns>
        Task InvokeAsync(Action dispatcherAction, CancellationToken cancellationToken, DispatcherPriority priority = DispatcherPriority.Normal,
            [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1);

        /// <summary>
        /// Invokes the provided delegate. This will return a new task that represents the provided 
        /// delegate so we can subscribe to the task continuation. This is the generic that can be used
        /// to wrap a method that has a return value declared as
        /// <T></T>
        /// </summary>
        /// <param name="dispatcherAction">
        /// Method to be executed.
        /// </param>
        /// <param name="priority">
        /// The DispatcherPriority level. Defaults to Normal
        /// </param>
        /// <param name="callerFilePath">
        /// The file it calls from
        /// </param>
        /// <param name="callerLineNumber">
        /// The line it calls from. 
        /// </param>
        /// <returns>
        /// Returns a Task from the Invoked action
        /// </returns>
        Task<T> InvokeAsync<T>(Func<T> dispatcherAction, DispatcherPriority priority = DispatcherPriority.Normal,
            [CallerFilePath] string callerFilePath = null, [CallerLineNumber] int callerLineNumber = -1);
    }
}
