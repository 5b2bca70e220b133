/*
 * Keeps the most recent pushes up to a fixed limit, newest first. Push adds to the front of a
 * linked list and drops from the back once the count exceeds the limit, and TryPop takes from the
 * front. Every member holds the one private lock.
 */
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    public class ConcurrentFixSizedStack<T>
    {
        private readonly int _maxItems;
        private readonly object _lock = new object();
        private readonly LinkedList<T> _data = new LinkedList<T>();

        public ConcurrentFixSizedStack(int maxItems)
        {
            _maxItems = maxItems;
        }

        public int Count
        {
            get
            {
                lock (_lock)
                {
                    return _data.Count;
                }
            }
        }

        public void Push(T item)
        {
            try
            {
                lock (_lock)
                {
                    _data.AddFirst(item);
                    // Count takes the same lock again, which Monitor allows on the owning thread.
                    // With a limit of 3 and a fourth push, the oldest item at the back is removed.
                    // A limit of 0 leaves the list empty after every push, and a negative limit
                    // makes RemoveLast throw, which the catch logs.
                    while (Count > _maxItems)
                    {
                        _data.RemoveLast();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logging.Log.DebugException(ex);
            }
        }

        public bool TryPop(out T item)
        {
            try
            {
                lock (_lock)
                {
                    if (Count > 0)
                    {
                        item = _data.First.Value;
                        _data.RemoveFirst();
                        return true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logging.Log.DebugException(ex);
            }

            item = default(T);
            return false;
        }

        public void Clear()
        {
            lock (_lock)
            {
                _data.Clear();
            }
        }
    }
}
