using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;

using Dranetia.Phoenix.Common.Diagnostics;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Represents a collection of key/value pairs that are sorted by key. When this collection's
    /// contents are modified, a notification is posted to the collection listeners.
    /// </summary>
    /// <typeparam name="TKey">Represents the type of the collection's 'key' type.</typeparam>
    /// <typeparam name="T">Represents the type of the collection's 'value' type.</typeparam>
    public class ObservableSortedKeyedList<TKey, T> : IKeyedList<TKey, T>, IList<T>, ILoadable<T>, IReadOnlyCollection<T>,
        INotifyCollectionChanged, INotifyPropertyChanged, ISuspendNotifications, System.Collections.IList
    {
        #region Constructors
        /// <summary>
        /// This constructor creates an instance of the collection. The <paramref name="keySelector"/> parameter
        /// is used to obtain a key by which to sort the collection. The optional <paramref name="comparer"/> parameter
        /// can be used to supply a custom comparison at construction. The collection can then be populated at runtime
        /// by multiple means.
        /// </summary>
        /// <param name="keySelector">A key selector by which to sort the collection.</param>
        /// <param name="comparer">An optional Comparer to override the default Comparer.</param>
        public ObservableSortedKeyedList(Func<T, TKey> keySelector, IComparer<TKey> comparer = null)
        {
            // The type and its name are cached once so exception messages and the null check in
            // IsCompatibleObject do not call GetType on each use.
            ThisType = GetType();
            ThisTypeName = ThisType.Name;
            KeySelector = keySelector;
            // Items are stored by the key KeySelector produces, so two items with equal keys under
            // this comparer can never both be held; a null comparer falls back to
            // Comparer<TKey>.Default.
            _list = new SortedList<TKey, T>(comparer ?? Comparer<TKey>.Default);
            // The notifier is built on first use, so a collection that nobody binds to or suspends
            // never creates one.
            _notifier = LazyValue.Create(CreateNotifier);
        }

        /// <summary>
        /// This contructor creates an instance of the collection and then populates it with the given
        /// <paramref name="items"/>.
        ///
        /// This constructor is equivalent to:
        ///     var ob = new ObservableSortedKeyedList(keySelector);
        ///     ob.Load(items);
        /// 
        /// </summary>
        /// <param name="keySelector">The key selector by which to construct the collection.</param>
        /// <param name="items">The items to populate the collection with at constuction.</param>
        public ObservableSortedKeyedList(Func<T, TKey> keySelector, IEnumerable<T> items)
            : this(keySelector)
        {
            // Load runs with notifications disabled, so the items given here raise no add events.
            Load(items);
        }
        #endregion

        #region Methods

        #region ISortedPropertyCollection<TKey, T> Methods
        /// <summary>
        /// Adds the given item to the collection by determining its key and inserting it at the index according to
        /// the list ordering.
        /// </summary>
        /// <param name="item"></param>
        public void Add(T item)
        {
            // Add goes through TryAdd, so an item whose key is already present, or whose key is
            // null, is dropped silently rather than raising an error.
            TryAdd(item);
        }

        /// <summary>
        /// Clears the collection of all items and notifies the collection listeners if not suspended.
        /// </summary>
        public void Clear()
        {
            // Clear raises no remove events for the items it drops, because notifications are
            // disabled around it.
            using (Notifier.Disable()) { _list.Clear(); }
        }

        /// <summary>
        /// Returns true if the given item is contained in the collection whereby the items' keys are compared, not
        /// the items themselves.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(T item)
        {
            // Membership is by key: a different item that yields an equal key counts as contained.
            return _list.ContainsKey(KeySelector(item));
        }

        /// <summary>
        /// Returns true if the given <paramref name="key"/> maps to a value in the collection.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(TKey key)
        {
            return _list.ContainsKey(key);
        }

        /// <summary>
        /// Copies the collection's values starting at the given <paramref name="arrayIndex"/>
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(T[] array, int arrayIndex)
        {
            // Values come out in key order, not in the order they were added.
            _list.Values.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Copies the underlying sorted list's contents to the given <paramref name="array"/> starting at the
        /// given <paramref name="index"/>.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        public void CopyTo(Array array, int index)
        {
            ((System.Collections.ICollection)_list.Values).CopyTo(array, index);
        }

        /// <summary>
        /// Gets the item count.
        /// </summary>
        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Disables collection notifications and returns a handle that re-enables them when disposed.
        /// </summary>
        /// <returns></returns>
        public IDisposable DisableNotifications()
        {
            return Notifier.Disable();
        }

        /// <summary>
        /// Enables collection notifications.
        /// </summary>
        public void EnableNotifications()
        {
            Notifier.Enable();
        }

        /// <summary>
        /// Returns an enumerator for the collection that is snapped at the index of iteration.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Enumeration follows key order; the underlying SortedList throws if the collection
            // changes while it is being enumerated.
            return _list.Values.GetEnumerator();
        }

        /// <summary>
        /// Returns true if the collection is read-only.
        /// </summary>
        public bool IsReadOnly { get; internal set; }

        /// <summary>
        /// Returns false; access to the collection is not synchronized.
        /// </summary>
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the item by the given index. Set is not supported.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException"></exception>
        public T this[int index]
        {
            get { return _list.Values[index]; }
            // Setting by index is refused because the position of an item is fixed by its key.
            set { throw new NotSupportedException(ThisTypeName + "[int index].set"); }
        }

        /// <summary>
        /// Gets the KeySelector delegate that avails the means by which the collection creates a sortable
        /// key for each inserted item in the collection.
        /// </summary>
        public Func<T, TKey> KeySelector { get; private set; }

        /// <summary>
        /// Loads the collection with the given <paramref name="items"/> and disables the collection notifier during
        /// the load operation.
        /// </summary>
        /// <param name="items"></param>
        public void Load(IEnumerable<T> items)
        {
            // Load adds only items whose keys are new; an existing item with the same key stays as
            // it was.
            using (Notifier.Disable()) { MergeInto(items); }
        }

        /// <summary>
        /// Adds or updates the given items in the collection.
        /// </summary>
        /// <param name="collection"></param>
        public void Merge(IEnumerable<T> collection)
        {
            foreach (var item in collection)
            {
                // Each item is removed and re-added, so a replaced item raises a remove
                // notification followed by an add.
                AddOrUpdate(item);
            }
        }

        /// <summary>
        /// Adds or updates the given items in the collection.
        /// </summary>
        /// <param name="args"></param>
        public void Merge(params T[] args)
        {
            Merge(args.AsEnumerable());
        }

        /// <summary>
        /// Adds the given <paramref name="args"/> to the collection without updating.
        /// </summary>
        /// <param name="args"></param>
        public void MergeInto(params T[] args)
        {
            MergeInto(args.AsEnumerable());
        }

        /// <summary>
        /// Tries to add each item in the <paramref name="collection"/> to this collection and returns the
        /// items that were added.
        /// </summary>
        /// <param name="collection"></param>
        public ICollection<T> MergeInto(IEnumerable<T> collection)
        {
            // ToList forces the deferred Where to run now; without it, TryAdd would never be
            // called and nothing would be added.
            return collection.Where(TryAdd).ToList();
        }

        /// <summary>
        /// Returns true if collection notifications are suspended.
        /// </summary>
        public bool NotificationsSuspended
        {
            get { return Notifier.IsSuspended; }
        }

        /// <summary>
        /// Reloads the collection by disabling collection notifications, clearing the collection, and finally
        /// merging the given <paramref name="items"/> into it.
        /// </summary>
        /// <param name="items"></param>
        public void Reload(IEnumerable<T> items)
        {
            // The outer disable covers both the clear and the refill, so listeners see no
            // notification for either step.
            using (Notifier.Disable())
            {
                Clear();
                MergeInto(items);
            }
        }

        /// <summary>
        /// Removes and item in the collection that maps to the given <paramref name="key"/>.
        /// </summary>
        /// <param name="key"></param>
        public bool Remove(TKey key)
        {
            // This overload removes through RemoveKey, so listeners are notified.
            return RemoveKey(key);
        }

        /// <summary>
        /// Removes the item with the key of the given item if exists and notifies the collection listernes if not suspended.
        /// </summary>
        /// <param name="item"></param>
        public bool Remove(T item)
        {
            // Removal is by the item's key, so the stored item that gets removed may be a
            // different instance; the notification reports the item that was passed in.
            if (!_list.Remove(KeySelector(item)))
            {
                return false;
            }
            if (ShouldNotify)
            {
                // Remove events are raised only when collection-change listeners are bound.
                Notifier.NotifyRemove(item);
            }
            return true;
        }

        /// <summary>
        /// removes the item at the given index if the index is valid.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public void RemoveAt(int index)
        {
            // An index outside 0..Count-1 throws from the SortedList values list.
            var item = _list.Values[index];
            Remove(item);
        }

        /// <summary>
        /// Removes and item in the collection that maps to the given <paramref name="key"/>.
        /// </summary>
        /// <param name="key"></param>
        public bool RemoveKey(TKey key)
        {
            T item;
            // The stored value is fetched first so the remove notification can carry the item that
            // was actually held.
            if (!_list.TryGetValue(key, out item))
                return false;

            var removed = _list.Remove(key);
            if (removed && ShouldNotify) { Notifier.NotifyRemove(item); }
            return removed;
        }

        /// <summary>
        /// Attempts to add the given item to the collection by removing it first if exists.
        /// </summary>
        /// <param name="item"></param>
        public void AddOrUpdate(T item)
        {
            var key = KeySelector(item);
            // The remove comes before the add because TryAdd refuses a key that is already
            // present; without it no update would take place.
            RemoveKey(key);
            TryAdd(item);
        }

        /// <summary>
        /// Adds the value made by <paramref name="addValueFactory"/> if the key is not present; otherwise
        /// replaces the item with the value made by <paramref name="updateValueFactory"/>. Returns the stored value.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="addValueFactory"></param>
        /// <param name="updateValueFactory"></param>
        public T AddOrUpdate(TKey key, Func<TKey, T> addValueFactory, Func<TKey, T, T> updateValueFactory)
        {
            T item;
            var value = _list.TryGetValue(key, out item) ? updateValueFactory(key, item) : addValueFactory(key);
            AddOrUpdate(value);
            return value;
        }

        #region IList<T> Methods
        /// <summary>
        /// Returns the zero-based index of the item containing the given <paramref name="item"/> if contains
        /// the given <paramref name="item"/>; -1 otherwise.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(T item)
        {
            // IndexOfValue matches the value itself, not its key, unlike Contains.
            return _list.IndexOfValue(item);
        }
        #endregion

        /// <summary>
        /// Try to the the item in the collection with the given key and, if exists, removes it from the
        /// collection; otherwise returns default.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public T FindAndRemove(TKey key)
        {
            // This removes through RemoveKey, so listeners are notified.
            T item = Find(key);
            RemoveKey(key);
            return item;
        }

        /// <summary>
        /// Tries to find the item in the collection with the given key. If exists, the item is returned; otherwise
        /// will return the item created via the injected value factory.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="valueFactory"></param>
        /// <returns></returns>
        public T FindOrCreate(TKey key, Func<TKey, T> valueFactory)
        {
            // A created value is added directly to the SortedList, so its add notification is
            // raised here.
            var count = _list.Count;
            var item = _list.FindOrCreate(key, valueFactory);
            if (_list.Count != count && ShouldNotify) { Notifier.NotifyAdd(item); }
            return item;
        }

        /// <summary>
        /// Tries to find the item in the collection with the given key. If exists, the item is returned;
        /// otherwise returns the given <paramref name="defaultValue"/>.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public T Find(TKey key, T defaultValue)
        {
            // A null key returns defaultValue rather than throwing.
            return _list.Find(key, defaultValue);
        }

        /// <summary>
        /// Tries to find the item in the collection with the given key. If exists, the item is returned;
        /// otherwise returns default.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public T Find(TKey key)
        {
            return _list.Find(key);
        }

        /// <summary>
        /// Resumes collection notifications if currently suspended.
        /// </summary>
        public void ResumeNotifications()
        {
            Notifier.ResumeNotifications();
        }

        /// <summary>
        /// Returns true if collection change listeners are bound to the notifier.
        /// </summary>
        public bool ShouldNotify
        {
            // Notifications are sent only while something is bound to CollectionChanged; otherwise
            // events are skipped entirely.
            get { return Notifier.IsCollectionChangeBound; }
        }

        /// <summary>
        /// Attempts to add the given <paramref name="item"/> to the collection if no value with its key exists
        /// and returns true if added; otheriwse returns false.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool TryAdd(T item)
        {
            // A null key is rejected by the TryAdd extension, so such an item is never stored and
            // false is returned.
            var added = _list.TryAdd(KeySelector(item), item);
            // The add notification is raised only after the item is actually stored.
            if (added && ShouldNotify) { Notifier.NotifyAdd(item); }
            return added;
        }

        /// <summary>
        /// Suspends collection notifiactions and returns a handle that can be 
        /// resumed when exiting the encompassing using block.
        /// </summary>
        public IDisposable SuspendNotifications()
        {
            return Notifier.SuspendNotifications();
        }
        #endregion

        /// <summary>
        /// The <see cref="CollectionViewNotifier"/> instance that exposes the collection
        /// notification interface.
        /// </summary>
        protected internal CollectionViewNotifier Notifier
        {
            get { return _notifier.Value; }
            // Assigning replaces the notifier that would otherwise be created lazily.
            set { _notifier.Set(value); }
        }

        private CollectionViewNotifier CreateNotifier()
        {
            return CollectionViewNotifier.For(this);
        }
        #endregion

        #region IEnumerable Methods
        /// <summary>
        /// Returns an enumerator of the collection.
        /// </summary>
        /// <see cref="GetEnumerator"/>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IKeyedList<TKey, T> Methods

        #region IList<T> Methods
        void IList<T>.Insert(int index, T item)
        {
            throw new NotSupportedException(ThisTypeName + ".Insert");
        }

        #endregion

        T IKeyedList<TKey, T>.this[TKey key]
        {
            // A missing key yields default(T) rather than throwing.
            get { return Find(key); }
        }

        /// <summary>
        /// Nothing is done here because the SortedList already keeps its items in key order.
        /// </summary>
        void IKeyedList<TKey, T>.Sort() { }
        #endregion

        #region ICollection Methods
        object System.Collections.ICollection.SyncRoot
        {
            get { return _syncRoot; }
        }
        #endregion

        #region IList Methods
        public int Add(Object item)
        {
            Verify.NotNull(item, "item");
            try
            {
                // A duplicate key is dropped without error, just as in Add(T).
                Add((T)item);
            }
            catch (InvalidCastException e)
            {
                throw new ArgumentException("Invalid item Type: " + item.GetType(), e);
            }
            // The item's sorted position, or -1 when its key was already present.
            return IndexOf((T)item);
        }

        public bool Contains(Object item)
        {
            // A value of the wrong type returns false instead of throwing on the cast.
            return IsCompatibleObject(item) && Contains((T)item);
        }

        public int IndexOf(object value)
        {
            return IsCompatibleObject(value) ? IndexOf((T)value) : -1;
        }

        public void Insert(int index, object value)
        {
            throw new NotSupportedException(ThisTypeName + ".Insert");
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        bool IsCompatibleObject(object value)
        {
            // Null counts as compatible only when the collection's own type is a class, which the
            // ThisType check always satisfies; the check does not look at T.
            return value is T || (value == null && ThisType.IsClass);
        }

        Object System.Collections.IList.this[int index]
        {
            get { return this[index]; }
            set
            {
                try
                {
                    // This delegates to the indexer setter, which always throws
                    // NotSupportedException.
                    this[index] = (T)value;
                }
                catch (InvalidCastException e)
                {
                    throw new ArgumentException("Invalid item Type", e);
                }
            }
        }

        void System.Collections.IList.Remove(Object item)
        {
            if (IsCompatibleObject(item))
            {
                // Incompatible objects are ignored silently, as System.Collections.IList.Remove
                // requires.
                Remove((T)item);
            }
        }

        void System.Collections.IList.RemoveAt(int index)
        {
            RemoveAt(index);
        }
        void System.Collections.Generic.IList<T>.RemoveAt(int index)
        {
            RemoveAt(index);
        }
        #endregion
        /// <summary>
        /// The collection changed event that exposes the underlying <see cref="CollectionViewNotifier"/>
        /// notification mechanism.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            // Subscribing binds a listener to the notifier, which is what turns ShouldNotify on.
            add { Notifier.Add(value); }
            remove { Notifier.Remove(value); }
        }

        /// <summary>
        /// The property changed event that exposes the underlying <see cref="CollectionViewNotifier"/>
        /// notification mechanism.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { Notifier.Add(value); }
            remove { Notifier.Remove(value); }
        }

        internal readonly Type ThisType;
        internal readonly string ThisTypeName;

        internal Func<NotifyCollectionChangedEventArgs, bool> InternalCollectionChanged
        {
            get { return Notifier.InternalCollectionChanged; }
            set { Notifier.InternalCollectionChanged = value; }
        }

        private readonly SortedList<TKey, T> _list;
        private readonly object _syncRoot = new object();
        private readonly LazyValueHolder<CollectionViewNotifier> _notifier;
    }
}
