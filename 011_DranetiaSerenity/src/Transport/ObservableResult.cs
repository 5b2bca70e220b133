using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Dranetia.Serenity.Utils;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// This class represents a result from a query that may or may not have completed.  The result can be consumed via
    /// the observable or awaiting on the task.  If awaiting on the task, an onCompleted delegate can be provided to
    /// update a property.  This is useful in View Models where properties have change notifications that can be
    /// triggered.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObservableResult<T> : ObservableResult
    {
        /// <summary>
        /// Task is assigned by the chained constructor before this body runs, so the continuation
        /// can attach to it. The continuation's task is discarded; awaiting Task does not wait for
        /// onCompleted.
        /// </summary>
        internal ObservableResult(ISubject<PageData<T>> subject, IEnumerable<Task<IList<T>>> tasks, Action<IEnumerable<T>> onCompleted) 
            : this(subject, tasks)
        {
            this.Task.ContinueWith(t =>
            {
                try
                {
                    onCompleted(t.Result);
                }
                catch (Exception ex)
                {
                    // A failing callback is only logged so it cannot fault the discarded
                    // continuation unobserved; t.Result still flows through.
                    Log.WarnException("Exception in result callback.", ex);
                }
                return t.Result;
            });            
        }

        internal ObservableResult(ISubject<PageData<T>> subject, IEnumerable<Task<IList<T>>> tasks)
        {
            Observable = subject;
            // Pages are pushed to the subject by the callers; this continuation only closes the
            // stream once every per-connection task has finished.
            Task = System.Threading.Tasks.Task.WhenAll(tasks)
                .ContinueWith<IEnumerable<T>>(t =>
                {
                    var results = new List<T>();
                    // A canceled or faulted WhenAll has no Result to read, so the flattened list stays empty.
                    if (!t.IsCanceled && !t.IsFaulted)
                    {
                        foreach (var list in t.Result)
                        {
                            results.AddRange(list);
                        }
                    }
                                        
                    // If any task faulted, the subject is errored with the aggregated exception,
                    // and Task faults with it too, so callers' cached results are left as they were.
                    if (t.Exception != null)
                    {
                        subject.OnError(t.Exception);
                        throw t.Exception;
                    }
                    else
                    {
                        subject.OnCompleted();
                    }

                    return results;
                });
            
        }

        public IObservable<PageData<T>> Observable { get; }

        public Task<IEnumerable<T>> Task { get; }

        // makes this type awaitable
        public TaskAwaiter<IEnumerable<T>> GetAwaiter() => Task.GetAwaiter();
    }

    /// <summary>
    /// This represents a result from a query that may or may not have completed.  The result can be consumed
    /// via the observable or awaiting on the task.
    /// </summary>
    public class ObservableResult
    {
        /// <summary>
        /// Wraps data that is already loaded: one page whose total and page size both equal
        /// data.Count, e.g. 3 items gives PageData(data, 3, 3).
        /// </summary>
        public static ObservableResult<T> FromResult<T>(IList<T> data)
        {
            if (data is null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            var tasks = new List<Task<IList<T>>>
            {
                System.Threading.Tasks.Task.FromResult(data)
            };

            // A ReplaySubject lets late subscribers still receive the single page and the
            // completion that are pushed before anyone can subscribe.
            var subject = new ReplaySubject<PageData<T>>();
            subject.OnNext(new PageData<T>(data, data.Count, data.Count));
            subject.OnCompleted();

            return new ObservableResult<T>(subject, tasks);
        }
    }
}
