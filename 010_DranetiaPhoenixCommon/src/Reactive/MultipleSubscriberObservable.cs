using System;
using System.Collections.Concurrent;
using System.Reactive.Disposables;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Reactive
{
    /// <summary>
    /// Meant to do what SharedSubject<T> does, but it can be disposed.
    /// </summary>
    public class MultipleSubscriberObservable<T> : IObservable<T>, IDisposable
    {
        private ulong _counter;
        private readonly ConcurrentDictionary<ulong, IObserver<T>> _subscribers =
            new ConcurrentDictionary<ulong, IObserver<T>>();

        public IDisposable Subscribe(IObserver<T> subscriber)
        {
            // The id counter is incremented under a lock, so each subscribe gets its own id.
            ulong id;
            lock (_subscribers)
            {
                id = _counter++;
            }
            _subscribers.TryAdd(id, subscriber);

            // Called when Dispose is called on the return value
            return Disposable.Create(() =>
            {
                Remove(id);
            });
        }

        private void Remove(ulong id)
        {
            IObserver<T> ignored;
            _subscribers.TryRemove(id, out ignored);
        }

        public virtual void Push(T item)
        {
            // Values is a snapshot, so observers can unsubscribe during a push without breaking
            // the loop.
            foreach (var observer in _subscribers.Values)
            {
                observer.OnNext(item);
            }
        }

        public void Dispose()
        {
            // Completion runs in parallel, so observers must tolerate OnCompleted on any thread.
            // Subscribers stay registered after this.
            Parallel.ForEach(_subscribers.Values, p =>
            {
                p.OnCompleted();
            });
        }
    }
}
