using System;
using System.Collections.Generic;
using System.Linq;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Wraps a list such that all collection members may only be accessed sequentially (that is, only
    /// one thread can access a member of the list at any time).
    /// 
    /// NOTE: No attempt has been made to wrap the underlying list's IList<T> interface.  In general,
    /// accessing the wrapped list will subvert the thread-safety of the wrapper.  You should
    /// use any of the non-manipulation methods of the underlying list (Contains, IndexOf, CopyTo),
    /// and that's it... anything changing the contents or ordering of the underlying list must be done
    /// via the wrapper.
    /// </summary>
    public class ThreadSafeListWrapper<T>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ThreadSafeListWrapper(IList<T> wrappedList)
        {
            // The caller's list is kept as is; code still holding a reference to it can change it
            // without taking Lock.
            _wrappedList = wrappedList;
        }

        /// <summary>
        /// Gets the underlying list; do not modify contents or order via this member!!
        /// </summary>
        public IList<T> WrappedList
        {
            get { return _wrappedList; }
        }

        /// <summary>
        /// Gets the lock object
        /// </summary>
        public object Lock
        {
            // Callers can lock on this to make several wrapper calls, or reads of WrappedList,
            // atomic as one step, since the wrapper's own members lock the same object.
            get { return _lock; }
        }

        /// <summary>
        /// Gets the number of elements in the list
        /// </summary>
        public int Count
        {
            get
            {
                lock (_lock)
                {
                    return WrappedList.Count;
                }
            }
        }

        /// <summary>
        /// Removes and returns the item at the specified 0-based index
        /// </summary>
        public T Take(int index)
        {
            lock (_lock)
            {
                // An out-of-range index, including any index on an empty list, returns default(T)
                // instead of throwing, so a null or zero result can't tell a miss from a stored
                // default.
                if ((index >= 0) && (index <= WrappedList.Count - 1))
                {
                    var result = WrappedList[index];
                    WrappedList.RemoveAt(index);
                    return result;
                }

                return default(T);
            }
        }

        /// <summary>
        /// Gets a list of matching elements (results in a copy of the underlying list)
        /// </summary>
        public List<T> Where(Func<T, bool> predicate)
        {
            lock (_lock)
            {
                // ToList runs inside the lock, so the returned list is a snapshot that can be
                // enumerated later without holding the lock.
                return WrappedList.Where(predicate).ToList();
            }
        }

        /// <summary>
        /// Returns true if an element is found which matches the specified predicate
        /// </summary>
        public bool Any(Func<T, bool> predicate)
        {
            lock (_lock)
            {
                // Predicates run while the lock is held; one that waits on another thread needing
                // this wrapper will block both.
                return WrappedList.Any(predicate);
            }
        }

        /// <summary>
        /// Gets match; returns the default value if not found
        /// </summary>
        public T FirstOrDefault(Func<T, bool> predicate)
        {
            lock (_lock)
            {
                return WrappedList.FirstOrDefault(predicate);
            }
        }

        /// <summary>
        /// Gets the number of matching elements
        /// </summary>
        public int CountWhere(Func<T, bool> predicate)
        {
            lock (_lock)
            {
                return WrappedList.Count(predicate);
            }
        }

        /// <summary>
        /// Iterates through the members, performing an action which takes each element as a parameter
        /// </summary>
        public void ForEach(Action<T> action)
        {
            lock (_lock)
            {
                // The action also runs under the lock; Monitor is re-entrant, so it may call back
                // into this wrapper on the same thread.
                WrappedList.ForEach(action);
            }
        }

        /// <summary>
        /// Converts to dictionary
        /// </summary>
        public Dictionary<TKey, T> ToDictionary<TKey>(Func<T, TKey> keySelector)
        {
            lock (_lock)
            {
                // Duplicate keys make ToDictionary throw ArgumentException, and the lock is
                // released as the exception leaves.
                return WrappedList.ToDictionary(keySelector);
            }
        }

        /// <summary>
        /// Inserts the item at the specified (0-based) index
        /// </summary>
        public void Insert(int index, T item)
        {
            lock (_lock)
            {
                // The index is not checked here; the wrapped list decides what happens when it is
                // out of range.
                WrappedList.Insert(index, item);
            }
        }

        /// <summary>
        /// Removes the specified item from the list
        /// </summary>
        public bool Remove(T item)
        {
            lock (_lock)
            {
                return WrappedList.Remove(item);
            }
        }

        /// <summary>
        /// Adds the item to the end of the list
        /// </summary>
        public void Add(T item)
        {
            lock (_lock)
            {
                WrappedList.Add(item);
            }
        }

        /// <summary>
        /// Removes all items from the underlying collection
        /// </summary>
        public void Clear()
        {
            lock (_lock)
            {
                WrappedList.Clear();
            }
        }
        #region Private Methods and Properties
        #region Data Members
        private readonly IList<T> _wrappedList;
        private readonly object _lock = new object();
        #endregion // Data Members
        #endregion // Private Methods and Properties
    }
}
