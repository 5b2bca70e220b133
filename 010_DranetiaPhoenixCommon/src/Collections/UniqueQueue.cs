/*
 * A queue that refuses any item already waiting in it. Most members lock the inner queue's
 * SyncRoot, so callers can lock that same object to group several calls together. Count and
 * enumeration read the queue without taking the lock.
 */
using System.Collections;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    public class UniqueQueue<T> : IReadOnlyCollection<T>, ICollection
    {
        private readonly Queue<T> _internalQueue = new Queue<T>();

        public void TrimExcess()
        {
            lock (SyncRoot)
            {
                _internalQueue.TrimExcess();
            }
        }

        public void Clear()
        {
            lock (SyncRoot)
            {
                _internalQueue.Clear();
            }
        }

        public T Dequeue()
        {
            lock (SyncRoot)
            {
                // Throws InvalidOperationException when the queue is empty, and Peek does the
                // same.
                return _internalQueue.Dequeue();
            }
        }

        public bool Enqueue(T item)
        {
            lock (SyncRoot)
            {
                // Contains scans the whole queue with the default equality comparer, so each
                // Enqueue costs time in proportion to the queue's length. Once an item is
                // dequeued, an equal item can be queued again.
                if (_internalQueue.Contains(item))
                {
                    return false;
                }
                _internalQueue.Enqueue(item);
                return true;
            }
        }

        public T Peek()
        {
            lock (SyncRoot)
            {
                return _internalQueue.Peek();
            }
        }

        public bool Contains(T item)
        {
            lock(SyncRoot)
                return _internalQueue.Contains(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _internalQueue.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _internalQueue.GetEnumerator();
        }

        public void CopyTo(System.Array array, int index)
        {
            lock (SyncRoot)
            {
                _internalQueue.CopyTo((T[]) array, index);
            }
        }

        public int Count => _internalQueue.Count;

        public object SyncRoot => ((ICollection) _internalQueue).SyncRoot;

        public bool IsSynchronized => ((ICollection) _internalQueue).IsSynchronized;
    }
}
