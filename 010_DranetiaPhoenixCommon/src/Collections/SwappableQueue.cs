using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Concurrent thread safe implementation of a very basic queue with a capability to swap elements instead of pushing them to the queue.
    /// This class allow grouping subsequent set requests and replace intermediate messages in the queue with an unique (latest) element. 
    /// For instance for streaming of absolute values (move to a ptz location) the latest value will eventually carry the information only 
    /// about the idle/done state, making all the intermediate messages unnecessary. They can be removed and replaced right away.
    /// </summary>
    public class SwappableQueue<T> : IProducerConsumerCollection<StrongBox<T>> where T : ISwappable<T>
    {
        /// <summary>
        /// Counter of successful swaps since the object has been instantiated.
        /// </summary>
        public Int64 SwapCounter { get; private set; }

        /// <summary>
        /// internal queue
        /// </summary>
        private readonly List<StrongBox<T>> _internalList;

        /// <summary>
        /// Guards every read and write of _internalList.
        /// </summary>
        readonly Object m_lockObject = new Object();

        public SwappableQueue()
        {
            _internalList = new List<StrongBox<T>>();
        }

        public SwappableQueue(IEnumerable<StrongBox<T>> collection)
        {
            _internalList = new List<StrongBox<T>>(collection);
        }


        /// <summary>
        /// Enqueues an element.
        /// </summary>
        public void Enqueue(StrongBox<T> item)
        {
            // Always appends, even when an equal item is already queued.
            lock (m_lockObject)
                _internalList.Add(item);
        }


        /// <summary>
        /// Attempts to dequeue an element.
        /// </summary>
        public bool TryDequeue(out StrongBox<T> item)
        {
            var success = true;
            lock (m_lockObject)
            {
                if (_internalList.Count == 0)
                {
                    item = null;
                    success = false;
                }
                else
                {
                    item = _internalList[0];
                    // RemoveAt(0) shifts the whole list, so each dequeue costs time in proportion
                    // to the queue length.
                    _internalList.RemoveAt(0);
                }
            }

            return success;
        }

        /// <summary>
        /// Attempt to take an element.
        /// </summary>
        public bool TryTake(out StrongBox<T> item)
        {
            return TryDequeue(out item);
        }


        /// <summary>
        /// Attempt to enqueue an element, swap will always be issued as long it is possible. The bare enqueue operation will
        /// only be issued if the element does not have a swap ability.
        /// </summary>
        public bool TryAdd(StrongBox<T> item)
        {
            var success = true;
            // A null box or null Value throws here, before the lock is taken.
            if (item.Value.CanSwap)
                SwapOrEnqueue(item);
            else
                Enqueue(item);

            return success;
        }

        /// <summary>
        /// Converts inner collection to an array.
        /// </summary>
        public StrongBox<T>[] ToArray()
        {
            StrongBox<T>[] copyOfInternalArray = null;
            lock (m_lockObject)
                copyOfInternalArray = _internalList.ToArray();

            return copyOfInternalArray;
        }


        public void CopyTo(StrongBox<T>[] array, int index)
        {
            lock (m_lockObject)
                _internalList.CopyTo(array, index);
        }

        /// <summary>
        /// Returns a (copy of the) enumerator of the inner collection.
        /// </summary>
        public IEnumerator<StrongBox<T>> GetEnumerator()
        {
            List<StrongBox<T>> innerClone = null;

            lock (m_lockObject)
                innerClone = new List<StrongBox<T>>(_internalList);

            // Enumerates a snapshot, so changes to the queue during enumeration are not seen and
            // do not throw.
            return innerClone.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool IsSynchronized { get { return true; } }
        public object SyncRoot { get { return m_lockObject; } }
        /// <summary>
        /// Read without the lock, so the value can be stale under concurrent use.
        /// </summary>
        public int Count { get { return _internalList.Count; } }
        public void CopyTo(Array array, int index) { lock (m_lockObject) ((ICollection)_internalList).CopyTo(array, index); }


        /// <summary>
        /// Try replacing the element equal to the given one in the queue. All elements which have been replaced are dropped out.
        /// </summary>
        public bool SwapOrEnqueue(StrongBox<T> newItem)
        {
            // Swapping keeps the matched element's position, so a replaced command runs when the
            // old one would have, not at the back. Example: queue [A1, B, C] plus A2 becomes [A2,
            // B, C].
            var enqueue = true;
            lock (m_lockObject)
            {
                // Loop through the inner queue
                for (var i = 0; i < _internalList.Count; i++)
				{
                    // Does the new element match the current one?
                    if (_internalList[i].Value.Equals(newItem.Value))
                    {
                        // Save the current element for later reference
                        var item = _internalList[i];

                        // Remove it from the queue
                        _internalList.RemoveAt(i);

                        // Give it back its rightfull position
                        _internalList.Insert(i, newItem);

                        // We don't need to add it now in the end of the queue
                        enqueue = false;

                        // Only the first match is replaced; any later equal items stay queued.
                        SwapCounter++;

                        // Notify the swapped element.
                        item.Value.OnSwapped();

                        // Break out of the for loop
                        break;
                    }
				}

                // If we've not found an element to substitute add it in the end of the queue
                if(enqueue)
                    _internalList.Add(newItem);
            }

            // Returns true when nothing matched and the item was appended at the end.
            return enqueue;
        }
    }
}
