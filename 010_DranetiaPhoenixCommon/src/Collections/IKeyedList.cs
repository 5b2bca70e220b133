using System;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// The keyed list provides a list keyed by the <typeparamref name="TKey"/> type.  This list allows for
    /// fast lookups by a key, while keeping a sequenced order of items in the list.  To guarantee
    /// uniqueness and no duplicates, all keys are stored in a separate hash set.  Because every
    /// add and remove operation checks for duplicates and a currently existing item for removal,
    /// the list is less efficient for batch add and remove operations.
    /// </summary>
    /// <typeparam name="TKey">The key to be used in fast lookup list</typeparam>
    /// <typeparam name="T">The object stored in the list</typeparam>
    public interface IKeyedList<TKey, T> : IList<T>, ILoadable<T>
    {
        /// <summary>
        /// Adds or Updates the item in the list
        /// </summary>
        /// <param name="item">Item to be added or udpated, key field must be set</param>
        void AddOrUpdate(T item);

        /// <summary>
        /// Adds or Updates the item in the list
        /// </summary>
        /// <param name="key">Key of item to be added or udpated, key field must be set</param>
        /// <param name="addValueFactory">Factory function used to construct an instance <see cref="T"/> add remove</param>
        /// <param name="updateValueFactory">Factory function used to constructor an updated instance <see cref="T"/> if key exists</param>
        /// <returns>The instance that was added or updated</returns>
        T AddOrUpdate(TKey key, Func<TKey, T> addValueFactory, Func<TKey, T, T> updateValueFactory);

        /// <summary>
        /// Determins if the key already exists
        /// </summary>
        /// <param name="key">The key existence check</param>
        /// <returns>True if the key exists, false otherwise</returns>
        bool ContainsKey(TKey key);

        /// <summary>
        /// Searches the list for a matching item with the same key
        /// </summary>
        /// <param name="key">The key to be sought</param>
        /// <returns>Item if it exists, default(T) otherwise</returns>
        T Find(TKey key, T defaultValue);

        /// <summary>
        /// Searches the list for a matching item with the same key
        /// </summary>
        /// <param name="key">The key to be sought</param>
        /// <returns>Item if it exists, default(T) otherwise</returns>
        T Find(TKey key);

        /// <summary>
        /// Searches the list for a matching item with the same key, and removes it from the collection
        /// </summary>
        /// <param name="key">The key to be sought</param>
        /// <returns>Item if it exists, default(T) otherwise</returns>
        T FindAndRemove(TKey key);

        /// <summary>
        /// Returns the item stored under the key. When the key is absent, valueFactory is called
        /// with that key to build the item, which is added and returned. The factory's result must
        /// have a KeySelector value equal to the key, or later lookups by that key will not find
        /// it.
        /// </summary>
        T FindOrCreate(TKey key, Func<TKey, T> valueFactory);

        /// <summary>
        /// Gets the item with the matching key
        /// </summary>
        /// <param name="key">The key to be sought</param>
        /// <returns>Item if it exists, default(T) otherwise</returns>
        T this[TKey key] { get; }

        /// <summary>
        /// Gets the key selector used to index the list
        /// </summary>
        Func<T, TKey> KeySelector { get; }

        /// <summary>
        /// Merge items into the list, this will add items that dont already exist and update those that already exist
        /// </summary>
        /// <param name="collection">Generic Collection to be merged into collection</param>
        void Merge(IEnumerable<T> collection);

        /// <summary>
        /// Merge items into the list, this will add items that dont already exist and update those that already exist
        /// </summary>
        /// <param name="args">Arguments to be merged into the collection</param>
        void Merge(params T[] args);

        /// <summary>
        /// Merges new items into the list, and returns the collection of new merged items from the original collection.
        /// </summary>
        /// <param name="collection">Generic Collection to be merged into collection</param>
        /// <returns>Collection of merged items</returns>
        ICollection<T> MergeInto(IEnumerable<T> collection);

        /// <summary>
        /// Merges new items into the list.
        /// </summary>
        /// <param name="args">Arguments to be merged into the collection</param>
        void MergeInto(params T[] args);

        /// <summary>
        /// Removes an item from the list
        /// </summary>
        /// <param name="key">Key of item to be removed from the list</param>
        /// <returns>True if removed, false otherwise</returns>
        bool RemoveKey(TKey key);

        /// <summary>
        /// Sorts the list.
        /// </summary>
        void Sort();

        /// <summary>
        /// Attempts to add an item to the list
        /// </summary>
        /// <param name="item">Item to be added</param>
        /// <returns>True if added, false otherwise</returns>
        bool TryAdd(T item);
    }

    /// <summary>
    /// The loadable interface provides an interface used for the <see cref="KeyedList{TKey, T}"/> class,
    /// that provides the ability to perform efficient replacement of all items in the list.
    /// </summary>
    /// <typeparam name="T">The object stored in the list</typeparam>
    public interface ILoadable<in T>
    {
        /// <summary>
        /// Loads a collection of items into the list
        /// </summary>
        /// <param name="items">Collection to loaded into the list</param>
        void Load(IEnumerable<T> items);

        /// <summary>
        /// Reloads the list, and event is raised when all items have been loaded.
        /// </summary>
        /// <param name="items">Collection to be reloaded</param>
        void Reload(IEnumerable<T> items);
    }
}
