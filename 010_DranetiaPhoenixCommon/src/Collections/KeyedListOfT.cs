using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Diagnostics;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Class KeyedList. Extends <see cref="ListBase{T}" />
    /// </summary>
    /// <typeparam name="TKey">The type of the t key.</typeparam>
    /// <typeparam name="T">The type of the t.</typeparam>
    /// <seealso cref="ListBase{T}" />
    /// <seealso cref="ILoadable{T}" />
    public class KeyedList<TKey, T> : ListBase<T>, IKeyedList<TKey, T>
    {
        /// <summary>
        /// The function used to describe how to generate a <typeparamref name="TKey"/> from a collection item
        /// </summary>
        public readonly Func<T, TKey> KeySelector;

        /// <summary>
        /// The object that acts as a fast map from key to item
        /// </summary>
        protected readonly IDictionary<TKey, T> _keyMap;

        /// <summary>Initializes a new instance of the <see cref="KeyedList{TKey, T}" /> class.</summary>
        /// <param name="keySelector">The <paramref name="keySelector" /> is the a Function that acts on the generic type T and produces a key of type TKey</param>
        /// <param name="comparer">Determines policy for key equivalence</param>
        public KeyedList(Func<T, TKey> keySelector, IEqualityComparer<TKey> comparer)
            : this(keySelector, new Dictionary<TKey, T>(comparer))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyedList{TKey, T}"/> class.
        /// </summary>
        /// <param name="keySelector">The key selector.</param>
        /// <param name="keyMap">The key map.</param>
        public KeyedList(Func<T, TKey> keySelector, IDictionary<TKey, T> keyMap = null)
        {
            Verify.NotNull(keySelector, nameof(keySelector));
            KeySelector = keySelector;
            // With no map supplied, keys are compared with the default equality comparer for TKey.
            _keyMap = keyMap ?? new Dictionary<TKey, T>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyedList{TKey, T}"/> class.
        /// </summary>
        /// <param name="keySelector">The Function that produces a key from an element</param>
        /// <param name="items">The items.</param>
        public KeyedList(Func<T, TKey> keySelector, IEnumerable<T> items) : this(keySelector, (IDictionary<TKey, T>)null)
        {
            // Load runs only after KeySelector and the key map are set, because loading indexes
            // every item.
            Load(items);
        }

        /// <summary>
        /// Adds the <param name="item" /> to the list, replacing any element with the same key.
        /// </summary>
        /// <param name="item">The item to be added.</param>
        /// <exception cref="System.ArgumentNullException">item</exception>
        public void AddOrUpdate(T item)
        {
            Verify.NotNull(item, nameof(item));

            // The key is taken from the new item, so a replacement is matched by key and not by
            // reference.
            var key = KeySelector(item);

            if (ContainsKey(key))
            {
                // The old entry is removed first, so the key is free when Add checks it. The
                // replacement goes to the end of the list, not to the old position. Listeners see
                // a remove followed by an add.
                RemoveKey(key);
                Add(item);
            }
            else
            {
                Add(item);
            }
        }

        /// <summary>
        /// Adds an element to the dictionary by using the specified function
        /// if the key does not already exist, or updates an element with the
        /// specified function if the key already exists.
        /// </summary>
        /// <param name="key">The key to be added or whose value should be updated</param>
        /// <param name="addValueFactory">The function used to generate a value for an absent key</param>
        /// <param name="updateValueFactory">The function used to generate a new value for an existing key
        /// based on the key's existing value</param>
        /// <returns>The new value for the key</returns>
        /// <returns>Item of type <typeparamref name="T"/></returns>
        /// <exception cref="System.OverflowException">
        /// The dictionary already contains the maximum number of elements.
        /// </exception>
        /// <exception cref="ArgumentNullException"><param name="key"/> is null</exception>
        public T AddOrUpdate(TKey key, Func<TKey, T> addValueFactory, Func<TKey, T, T> updateValueFactory)
        {
            // A null key yields default(T), so it always takes the add path.
            T value = Find(key);

            if (value != null)
            {
                value = updateValueFactory(key, value);
                RemoveKey(key);
                AddOrUpdate(value);
                return value;
            }

            value = addValueFactory(key);
            Add(value);
            return value;
        }

        /// <summary>
        /// Determines whether the <see cref="List{T}" /> contains the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns><c>true</c> if [contains] [the specified item]; otherwise, <c>false</c>.</returns>
        public override bool Contains(T item)
        {
            // A null item is never contained, and KeySelector is never called on it.
            if (IsNull(item))
                return false;

            var key = KeySelector(item);
            return ContainsKey(key);
        }

        /// <summary>
        /// Determines whether this instance contains key.  Implemented as a lookup in the key map.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns><c>true</c> if the instance contains the key; otherwise, <c>false</c>.</returns>
        public bool ContainsKey(TKey key)
        {
            return _keyMap.ContainsKey(key);
        }

        /// <summary>
        /// Finds the element with an associated <param name="key" />.  If not found returns <param name="defaultValue" />
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>T.</returns>
        public T Find(TKey key, T defaultValue)
        {
            // A null key returns defaultValue without reaching the dictionary, which would throw
            // on a null key.
            return IsNull(key) ? defaultValue : _keyMap.Find(key, defaultValue);
        }

        /// <summary>
        /// Return the element with an associated <paramref name="key"/> and return default(T)
        /// if not found
        /// </summary>
        /// <param name="key">The key</param>
        /// <returns></returns>
        public virtual T Find(TKey key)
        {
            return IsNull(key) ? default(T) : _keyMap.Find(key, default(T));
        }

        /// <summary>
        /// Finds the value and removes the key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>T.</returns>
        public T FindAndRemove(TKey key)
        {
            // Removal goes through Remove(T), which computes the key again from the stored value.
            // On a miss, default(T) is returned.
            if (_keyMap.TryGetValue(key, out T value))
            {
                Remove(value);
            }
            return value;
        }

        /// <summary>
        /// Find the item with the specified key ignoring missing keys.
        /// Creates a missing key using the <param name="valueFactory" /> if it does not already exist.
        /// The value returned is not guaranteed to be in the key map after a call to this method
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="valueFactory">The value factory.</param>
        /// <returns>T.</returns>
        /// <exception cref="ArgumentNullException"><param name="valueFactory" /> Is null</exception>
        public T FindOrCreate(TKey key, Func<TKey, T> valueFactory)
        {
            // The factory runs only for a missing key. AddToList changes the list but never
            // _keyMap, so the map entry depends on FindOrCreate.
            return _keyMap.FindOrCreate(key, (TKey key1) =>
            {
                return AddToList(key1, valueFactory);
            });
        }

        /// <summary>
        /// Finds the element with the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>T of the element that contains the <paramref name="key" />.</returns>
        public T this[TKey key] => Find(key);

        /// <summary>
        /// Adds or updates the specified collection.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public void Merge(IEnumerable<T> collection)
        {
            foreach (T item in collection)
            {
                AddOrUpdate(item);
            }
        }

        /// <summary>
        /// Adds or updates the specified <paramref name="args" />.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public void Merge(params T[] args)
        {
            Merge(args.AsEnumerable());
        }

        /// <summary>
        /// The items actually added are discarded here.
        /// </summary>
        public void MergeInto(params T[] args)
        {
            MergeInto(args.AsEnumerable());
        }

        /// <summary>
        /// Performs basically the same action as<see cref="ILoadable{T}.Load"/>, but adds the <paramref name="collection"/> to this list instead of overwiting it.
        /// <para>
        /// Only the items of <paramref name="collection"/> whose key is not yet in this list are added.
        /// </para>
        /// <para>
        /// The keyed list never clears and reloads this list.  It simply adds new items and skips existing ones.   This causes less churn for
        /// UI items listening to list notifications.
        /// </para>
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <returns>The items that were added to this collection.</returns>
        public ICollection<T> MergeInto(IEnumerable<T> collection)
        {
            // Where is lazy, and ToList forces TryAdd to run for every item. If the input repeats
            // a key, the first item wins and later ones are skipped.
            return collection.Where(TryAdd).ToList();
        }

        /// <summary>
        /// Removes an element that has <paramref name="item" />'s associated key from the List.
        /// Ensures that the Notifier is called.  If an element is removed, the is updated before the notification is done.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns><c>true</c> if [remove] [the specified item]; otherwise, <c>false</c>.</returns>
        public override bool Remove(T item)
        {
            // The key comes from the argument, so an equal-keyed item can match even if it is a
            // different instance.
            var key = KeySelector(item);

            if (!_keyMap.TryGetValue(key, out T existing) || !_keyMap.Remove(key))
                return false;

            var index = IndexOf(existing);
            if (index >= 0)
            {
                // The index is captured before removal, so OnRemovedItem and the notification
                // report the position the item had.
                InternalRemoveItem(index);
                OnRemovedItem(index, existing);

                if (ShouldNotify)
                {
                    Notifier.NotifyRemove(index, existing);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the element with the specified key.  Ensures notification is called on the notifier, if the key is found
        /// AND the underlying element was removed successfully.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns><c>true</c> if [remove s]t the specified key; otherwise, <c>false</c>.</returns>
        public bool RemoveKey(TKey key)
        {
            // A default result is treated as key not found.
            var o = _keyMap.FindAndRemove(key);
            if (o == null)
                return false;

            // The index is read before the item is taken out, so the notification reports its
            // former position.
            var index = IndexOf(o);
            InternalRemoveItem(index);
            OnRemovedItem(index, o);

            if (ShouldNotify)
            {
                Notifier.NotifyRemove(index, o);
            }
            return true;
        }

        /// <summary>
        /// Sort implemented using <see cref="LambdaComparer.Create{T,TKey}" /> passing the <see cref="KeySelector" /> to order the list.  Calls implemented base class.
        /// </summary>
        public override void Sort()
        {
            // Create a comparer given the extractor.
            var comparer = LambdaComparer.Create(KeySelector);
            // use that comparer to sort the items
            Sort(comparer);
        }

        /// <summary>
        /// Adds the <param name="item" /> to the end of the list ONLY if its key is not
        /// already contained in the key map
        /// </summary>
        /// <param name="item">Item of type <typeparamref name="T" /> to add to the list</param>
        /// <returns><c>true</c> if the <param name="item" /> was successfully added, <c>false</c> otherwise.</returns>
        /// <exception cref="ArgumentNullException"><param name="item" /> is null</exception>
        public bool TryAdd(T item)
        {
            // A duplicate is an expected outcome of TryAdd and of merges, so no warning is logged.
            if (!TryAddKey(item, warnOnDuplicate: false))
                return false;

            int index = Count;
            // Calls base.InsertItem to skip this class's override. That override would call
            // TryAddKey again, see the key just added, and drop the item.
            base.InsertItem(index, item);
            OnInsertedItem(index, item);

            if (ShouldNotify)
                Notifier.NotifyAdd(index, item);

            return true;
        }

        /// <summary>
        /// Try to retrieve a value from the key map
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public bool TryGetValue(TKey key, out T value)
        {
            return _keyMap.TryGetValue(key, out value);
        }


        /// <summary>
        /// Removes all items from the list and its associated key map
        /// </summary>
        protected override void ClearItems()
        {
            // The clear runs inside a MajorChange scope, not as per-item removals.
            using (MajorChange.Begin())
            {
                // RemovedItem handlers are run over the items while they are still in the list, so
                // this must come before InternalClearItems.
                OnClearingItems(this);
                InternalClearItems();
                // The map is emptied in the same scope, so the list and the map end up empty
                // together.
                _keyMap.Clear();
            }
        }

        /// <summary>
        /// Insert an item at the zero based position specified by <paramref name="index"/> 
        /// ONLY if its key does not already exist in the key map
        /// </summary>
        /// <param name="index"><c>0</c> based index where <paramref name="item" /> gets placed.</param>
        /// <param name="item">Item of type <typeparamref name="T" /></param>
        /// <exception cref="ArgumentOutOfRangeException"><param name="index" /> is greater than list count.</exception> 
        /// <exception cref="ArgumentNullException"><param name="item" /> is null</exception>
        protected override void InsertItem(int index, T item)
        {
            // A duplicate key is skipped with a warning, and the caller gets no exception.
            if (!TryAddKey(item))
                return;

            base.InsertItem(index, item);
            OnInsertedItem(index, item);

            if (ShouldNotify)
                Notifier.NotifyAdd(index, item);
        }

        /// <summary>
        /// Inserts the items at the index
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="items">The items.</param>
        /// <returns>System.Int32.</returns>
        protected override int InsertItems(int index, IEnumerable<T> items)
        {
            int count = 0;

            // TryAddKey runs lazily as each item is enumerated, so each key is added just before
            // its item is inserted. Example: index 3 with three new items places them at 3, 4 and
            // 5 in input order. Duplicates do not consume a slot.
            foreach (var newItem in items.Where(TryAddKey))
            {
                base.InsertItem(index + count, newItem);
                OnInsertedItem(index + count, newItem);

                if (ShouldNotify)
                    Notifier.NotifyAdd(index + count, newItem);

                count++;
            }

            // Only items actually inserted are counted.
            return count;
        }

        /// <summary>
        /// Load the items into the collection. Default behavior ensures Reset notification is raised.
        /// </summary>
        /// <param name="items">The list of items</param>
        protected override void InternalLoad(IEnumerable<T> items)
        {
            using (MajorChange.Begin())
            {
                // Loading merges instead of replacing. Items whose key is already present stay as
                // they are.
                MergeInto(items);
            }
        }

        /// <summary>
        /// Removes the item at the zero based index specified by <paramref name="index" />
        /// </summary>
        /// <param name="index"><c>0</c> based index into the list</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index" /> is out of bounds</exception>
        protected override void RemoveItem(int index)
        {
            // The item is read before removal because its key is needed to update the map.
            T t = this[index];
            var key = KeySelector(t);

            InternalRemoveItem(index);
            _keyMap.Remove(key);

            OnRemovedItem(index, t);

            if (ShouldNotify)
                Notifier.NotifyRemove(index, t);
        }

        /// <summary>
        /// Removes a contiguous area from the list starting at the zero based index specified by <paramref name="index" /> 
        /// and continuing for a total area specified by <paramref name="count" />
        /// </summary>
        /// <param name="index"><c>0</c> based starting index for the removal</param>
        /// <param name="count">number of items to remove.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index" /> or <paramref name="count" /> is out of bounds</exception>
        protected override void RemoveItems(int index, int count)
        {
            using (SuspendNotifications())
            {
                int i = index;
                int max = index + count;
                // Each removal shifts later items down by one, so removing at the same start index
                // count times clears the range. Example: index 2 and count 3 remove the original
                // items 2, 3 and 4.
                Enumerable.Repeat(i, max - i).ForEach(RemoveItem);
            }
        }

        /// <summary>
        /// Provides a way to modify an item at the index specified by <paramref name="index" />
        /// </summary>
        /// <param name="index"><c>0</c> based index </param>
        /// <param name="newItem">Item of type <typeparamref name="T" /></param>
        /// <exception cref="ArgumentOutOfRangeException"><param name="index" /> is greater than list count.</exception>
        protected override void SetItem(int index, T newItem)
        {
            // The old item is captured before it is overwritten, for the replace notification.
            var oldItem = this[index];
            OnSetItem(index, oldItem, newItem);
            _keyMap.Remove(KeySelector(oldItem));
            _keyMap[KeySelector(newItem)] = newItem;
            base.SetItem(index, newItem);

            if (ShouldNotify)
                Notifier.NotifyReplace(index, oldItem, newItem);
        }

        /// <summary>
        /// Tries to add the specified item to this keyed list.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>if the insert key to the hash map was succeessful</returns>
        protected bool TryAddKey(T item)
        {
            return TryAddKey(item, true);
        }

        protected bool TryAddKey(T item, bool warnOnDuplicate)
        {
            // KeySelector is applied to the item as given. A null item reaches KeySelector here.
            var key = KeySelector(item);

            if (_keyMap.TryAdd(key, item))
            {
                return true;
            }

            if (warnOnDuplicate)
            {
                Log.WarnFormat3("{0}.InsertItem({1}).  Duplicate Key [{2}].  Ignoring record", _thisTypeName, item, key);
            }

            return false;
        }

        /// <summary>
        /// Adds the to list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="valueFactory">The value factory.</param>
        /// <returns>T.</returns>
        private T AddToList(TKey key, Func<TKey, T> valueFactory)
        {
            // The position is taken before the factory runs, so the value is appended at the end
            // as counted then.
            int count = Count;
            T value = valueFactory(key);
            // A null from the factory inserts nothing and returns default(T).
            if (value == null)
            {
                Log.WarnFormat1("[{0}].FindOrCreate(): Value factory failed", this);
                return default(T);
            }

            // InternalInsertItem bypasses the duplicate-key check in InsertItem.
            InternalInsertItem(count, value);
            OnInsertedItem(count, value);

            if (ShouldNotify)
                Notifier.NotifyAdd(count, value);

            return value;
        }

        /// <summary>
        /// Gets the key selector function used to generate the key
        /// </summary>
        Func<T, TKey> IKeyedList<TKey, T>.KeySelector => KeySelector;

        private void OnClearingItems(IEnumerable<T> items)
        {
            // Each current item is passed to RemovedItem before the clear, so listeners can
            // release per-item state.
            if (RemovedItem != null)
            {
                items.ForEach(RemovedItem);
            }
        }
    }
}
