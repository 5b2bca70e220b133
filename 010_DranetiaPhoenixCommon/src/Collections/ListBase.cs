/*
 * Keeps the items in a private List<T> and exposes them through IList<T>, IList and load, reload
 * and sort members. Every public change goes through a protected virtual method such as
 * InsertItem, RemoveItem, SetItem, MoveItem or ClearItems. The non-virtual Internal methods touch
 * the storage directly, so an override can change the storage without calling itself again. Range
 * insertion and removal repeat the single-item methods, so overrides of those also see every item
 * of a bulk change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Disposables;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Base of the project's lists. The public list members go through the protected virtual
    /// item methods, which derived lists override to keep an index or to notify. The base item
    /// methods only change the storage; notifications are the derived list's job, through
    /// <see cref="Notifier"/> when <see cref="ShouldNotify"/>. Bulk changes run inside
    /// <see cref="MajorChange"/>, which calls <see cref="OnBeginMajorChange"/> and
    /// <see cref="OnEndMajorChange"/> around the outermost change.
    /// </summary>
    public abstract class ListBase<T> : IList<T>, IReadOnlyList<T>, IList, ILoadable<T>
    {
        /// <summary>Called with each item that leaves the list (removed, replaced or cleared).</summary>
        public Action<T> RemovedItem;

        /// <summary>
        /// Holds the derived list's type name, which is also passed to the MajorChange scope.
        /// </summary>
        protected readonly string _thisTypeName;

        private readonly List<T> _items = new List<T>();

        protected ListBase()
        {
            _thisTypeName = GetType().Name;
            // The scope's Entered and Exited callbacks are wired to the virtual hooks here, so
            // derived lists only need to override the hooks.
            MajorChange = new SimpleScope(_thisTypeName, false)
            {
                Entered = OnBeginMajorChange,
                Exited = OnEndMajorChange
            };
        }

        public int Count => _items.Count;

        public bool IsReadOnly => false;

        public T this[int index]
        {
            get { return _items[index]; }
            // Goes through SetItem so derived lists can react; the getter reads the storage
            // directly.
            set { SetItem(index, value); }
        }

        /// <summary>The scope of a bulk change; nested changes share the outermost one.</summary>
        protected SimpleScope MajorChange { get; }

        protected internal virtual CollectionViewNotifier Notifier { get; set; }

        /// <summary>
        /// False when there is no notifier or it has no collection-change subscribers, so derived
        /// lists can skip building event args that nobody would receive.
        /// </summary>
        protected bool ShouldNotify => Notifier != null && Notifier.IsCollectionChangeBound;

        public void Add(T item) => InsertItem(Count, item);

        /// <summary>
        /// Inserts one by one without opening MajorChange; Load is the form that runs as one bulk
        /// change.
        /// </summary>
        public void AddRange(IEnumerable<T> items) => InsertItems(Count, items);

        public void Insert(int index, T item) => InsertItem(index, item);

        public void RemoveAt(int index) => RemoveItem(index);

        public void RemoveRange(int index, int count) => RemoveItems(index, count);

        public void Move(int oldIndex, int newIndex) => MoveItem(oldIndex, newIndex);

        public void Clear() => ClearItems();

        public virtual bool Contains(T item) => _items.Contains(item);

        public int IndexOf(T item) => _items.IndexOf(item);

        public virtual bool Remove(T item)
        {
            // Removes only the first match under the default equality of T, even when Contains is
            // overridden.
            var index = IndexOf(item);
            if (index < 0)
                return false;

            RemoveItem(index);
            return true;
        }

        public void CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        /// <summary>Adds the items as one bulk change.</summary>
        public void Load(IEnumerable<T> items) => InternalLoad(items);

        /// <summary>Replaces the content with the items as one bulk change.</summary>
        public void Reload(IEnumerable<T> items)
        {
            // One outer scope wraps both the clear and the load, so the Begin calls inside
            // ClearItems and InternalLoad join it and the hooks run once for the whole swap.
            using (MajorChange.Begin())
            {
                ClearItems();
                InternalLoad(items);
            }
        }

        public virtual void Sort() => Sort(Comparer<T>.Default);

        public void Sort(IComparer<T> comparer)
        {
            using (MajorChange.Begin())
            {
                // List<T>.Sort is not stable, so equal items may change order. No per-item
                // callbacks run, so any reaction belongs in OnEndMajorChange.
                _items.Sort(comparer);
            }
        }

        public virtual IDisposable SuspendNotifications()
        {
            // Returns an empty disposable when there is no notifier, so callers can always use a
            // using block.
            return Notifier?.SuspendNotifications() ?? Disposable.Empty;
        }

        protected void SetCapacity(int capacity) => _items.Capacity = capacity;

        protected static bool IsNull<TValue>(TValue value) => value == null;

        protected virtual void ClearItems()
        {
            using (MajorChange.Begin())
            {
                InternalClearItems();
            }
        }

        protected virtual void InsertItem(int index, T item) => InternalInsertItem(index, item);

        protected virtual int InsertItems(int index, IEnumerable<T> items)
        {
            var count = 0;
            foreach (var item in items)
            {
                // Adding count keeps the input order: inserting a, b and c at index 2 puts them at
                // 2, 3 and 4.
                InsertItem(index + count, item);
                count++;
            }
            return count;
        }

        protected virtual void InternalLoad(IEnumerable<T> items)
        {
            using (MajorChange.Begin())
            {
                InsertItems(Count, items);
            }
        }

        protected virtual void RemoveItem(int index)
        {
            // The item is read before removal so that OnRemovedItem and RemovedItem still receive
            // it.
            var item = _items[index];
            InternalRemoveItem(index);
            OnRemovedItem(index, item);
        }

        protected virtual void RemoveItems(int index, int count)
        {
            for (var i = 0; i < count; i++)
                RemoveItem(index);
        }

        /// <summary>
        /// The base setter only stores the value and does not call OnSetItem, so RemovedItem runs
        /// for a replaced item only when a derived list calls it.
        /// </summary>
        protected virtual void SetItem(int index, T item) => _items[index] = item;

        protected virtual void MoveItem(int oldIndex, int newIndex)
        {
            var item = _items[oldIndex];
            _items.RemoveAt(oldIndex);
            // newIndex is the final position, counted after the removal: in [a, b, c, d], Move(0,
            // 2) gives [b, c, a, d].
            _items.Insert(newIndex, item);
        }

        protected void InternalInsertItem(int index, T item) => _items.Insert(index, item);

        protected void InternalRemoveItem(int index) => _items.RemoveAt(index);

        protected void InternalClearItems() => _items.Clear();

        /// <summary>
        /// The base list never calls this; it is a hook that derived lists call themselves.
        /// </summary>
        protected virtual void OnInsertedItem(int index, T item)
        {
        }

        protected virtual void OnRemovedItem(int index, T item) => RemovedItem?.Invoke(item);

        protected virtual void OnSetItem(int index, T oldItem, T newItem) => RemovedItem?.Invoke(oldItem);

        protected virtual void OnBeginMajorChange()
        {
        }

        protected virtual void OnEndMajorChange()
        {
        }

        #region IList
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        bool IList.IsFixedSize => false;

        bool ICollection.IsSynchronized => false;

        /// <summary>
        /// Shares the storage list's sync root.
        /// </summary>
        object ICollection.SyncRoot => ((ICollection)_items).SyncRoot;

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (T)value; }
        }

        int IList.Add(object value)
        {
            Add((T)value);
            // Looks the value up again, so with duplicates this returns the index of the first
            // equal item, not necessarily the one just added.
            return IndexOf((T)value);
        }

        /// <summary>
        /// Values of another type are reported as absent, and IList.Remove ignores them, while Add,
        /// Insert and the indexer cast and throw.
        /// </summary>
        bool IList.Contains(object value) => value is T item && Contains(item);

        int IList.IndexOf(object value) => value is T item ? IndexOf(item) : -1;

        void IList.Insert(int index, object value) => Insert(index, (T)value);

        void IList.Remove(object value)
        {
            if (value is T item)
                Remove(item);
        }

        void ICollection.CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
        #endregion
    }
}
