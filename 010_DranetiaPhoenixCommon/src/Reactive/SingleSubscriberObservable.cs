using System;
using System.Reactive.Disposables;

namespace Dranetia.Phoenix.Common.Reactive
{
    /// <summary>
    /// There are times where only one consumer obervable with a generic type is necessary.
    /// Instead of duplicating code every time we need the same functionality this provides it.
    /// </summary>
    /// <typeparam name="T"> T = the obervable "push" type </typeparam>
    public class SingleSubscriberObservable<T> : IObservable<T>, IDisposable
    {
        private IObserver<T> _observer;

        public bool HasSubscriber
        {
            get { return _observer != null; }
        }

        public virtual void Push(T item)
        {
            if (_observer != null)
            {
                _observer.OnNext(item);
            }
        }

        /// <summary>
        /// Only one observer at a time; a second subscribe throws until the first handle is
        /// disposed.
        /// </summary>
        public virtual IDisposable Subscribe(IObserver<T> observer)
        {
            if (_observer != null)
            {
                throw new InvalidOperationException("This observable already has a subscriber.");
            }
            _observer = observer;

            // Called when Dispose is called on the return value
            return Disposable.Create(() =>
            {
                // This clears the current observer only if it is the one this handle was returned
                // for.
                if (ReferenceEquals(_observer, observer))
                {
                    _observer = null;
                }
            });
        }

        public void Dispose()
        {
            // The field is copied first so the null check and the OnCompleted call use the same
            // observer.
            IObserver<T> observer = _observer;
            if (observer != null)
            {
                observer.OnCompleted();
                _observer = null;
            }
        }
    }

    /// <summary>
    /// A signal-only wrapper for bool observers where the value itself carries no meaning.
    /// </summary>
    public class SingleSubscriberObservable : IObservable<bool>, IDisposable
    {
        private readonly SingleSubscriberObservable<bool> _singleSubscriberObservable = new SingleSubscriberObservable<bool>();

        /// <summary>
        /// In some cases you just need to send some data to an observer where you don't have any data to send.
        /// This function does that the appropriate way.
        /// </summary>
        public void Poke()
        {
            // The value false is arbitrary; subscribers should react to the notification, not the
            // value.
            _singleSubscriberObservable.Push(false);
        }

        public IDisposable Subscribe(IObserver<bool> observer)
        {
            return _singleSubscriberObservable.Subscribe(observer);
        }

        public void Dispose()
        {
            _singleSubscriberObservable.Dispose();
        }
    }
}
