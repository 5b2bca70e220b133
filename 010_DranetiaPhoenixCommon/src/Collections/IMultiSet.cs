using System;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Phoenix.Common.Collections
{
   /// <summary>
    /// Define a multi set interface that inherits from a dictionary.  The dictionary key
    /// must share the same value as the set value, and will simplify look ups to only require
    /// the key value.  This will prevent duplicate keys from belonging to multiple sets.
    /// </summary>
    /// <typeparam name="TKey">Key</typeparam>
    /// <typeparam name="TValue">Value of the set</typeparam>
    public interface IMultiSet<TKey, TValue> : IDictionary<TKey, ISet<TValue>>
    {
        /// <summary>
        /// Checks whether the object has any key-value pairs associated with it.
        /// </summary>
        bool HasValues { get; }

        /// <summary>
        /// AddOrUpdates a lookup a value for multiple keys.
        /// </summary>
        /// <param name="groupings">The lookup to add.</param>
        void AddOrUpdate(IEnumerable<IGrouping<TKey, TValue>> groupings);

        /// <summary>
        /// AddOrUpdates a grouping value for multiple keys.
        /// </summary>
        /// <param name="grouping">The grouping to add.</param>
        void AddOrUpdate(IGrouping<TKey, TValue> grouping);

        /// <summary>
        /// AddOrUpdates a dictionary of grouping values.
        /// </summary>
        /// <param name="pairs">The dictionary to add.</param>
        void AddOrUpdate(IEnumerable<KeyValuePair<TKey, IEnumerable<TValue>>> pairs);

        /// <summary>
        /// AddOrUpdates a dictionary of grouping values.
        /// </summary>
        /// <param name="pair">The dictionary to add.</param>
        void AddOrUpdate(KeyValuePair<TKey, IEnumerable<TValue>> pair);

        /// <summary>
        /// AddOrUpdates a grouping value for multiple keys.
        /// </summary>
        /// <param name="key">The key for the value whose grouping is to be retrieved.</param>
        /// <param name="values">Values for thev given key</param>
        void AddOrUpdate(TKey key, IEnumerable<TValue> values);

        /// <summary>
        /// AddOrUpdates a value for the key, while ensuring that the value will not be present in any
        /// other key set.
        /// </summary>
        /// <param name="key">The key for the value whose ison is to be retrieved.</param>
        /// <param name="value">Value associated with a given key</param>
        bool AddOrUpdateDistinct(TKey key, TValue value);

        /// <summary>
        /// Gets an ison of values for a given key
        /// </summary>
        /// <param name="key">The key for the value whose grouping is to be retrieved.</param>
        /// <returns>ison of values</returns>
        TValue Get(TKey key);

        /// <summary>
        /// Puts a value into the ison of values
        /// </summary>
        /// <param name="key">The key the value is put for.</param>
        /// <param name="value">The value to put for the key given.</param>
        void Put(TKey key, TValue value);

        /// <summary>
        /// Gets the first value for the specified key.
        /// </summary>
        /// <param name="key">The key for the value whose grouping is to be retrieved.</param>
        /// <returns>The first value for the key or default if not found</returns>
        TValue FirstOrDefault(TKey key);

        /// <summary>
        /// Gets the first value with the specified key. 
        /// </summary>
        /// <param name="key">The key for the value whose grouping is to be retrieved.</param>
        /// <param name="predicate">Predicate</param>
        /// <returns>The first value with the specificed key or default if not found</returns>
        TValue FirstOrDefault(TKey key, Func<TValue, bool> predicate);

        /// <summary>
        /// Return the values of the multiset as a list
        /// </summary>
        /// <param name="key">The key for the value whose grouping is to be retrieved.</param>
        IList<TValue> ToList(TKey key);
    }
}
