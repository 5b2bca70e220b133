using System;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Extension methods for dictionaries.
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Check for equality of two dictionaries.
        /// </summary>
        /// <typeparam name="TKey">Dictionary key type.</typeparam>
        /// <typeparam name="TValue">Dictionary value type.</typeparam>
        /// <param name="dict1">First dictionary to compare.</param>
        /// <param name="dict2">Second dictionary to compare.</param>
        /// <returns><c>True</c> if both dictionaries have all equal keys and values, <c>False</c> otherwise.</returns>
        public static bool DictionaryEqual<TKey, TValue>(
            this IDictionary<TKey, TValue> dict1
            , IDictionary<TKey, TValue> dict2)
        {
            if (null == dict1 || null == dict2)
                return dict1 == dict2;

            // Equal counts plus every key of dict1 being present in dict2 means the key sets
            // match, so indexing dict1 with dict2's keys cannot miss. Null values are compared
            // with Object.Equals.
            return dict1.Count == dict2.Count
                && dict1.Keys.All(dict2.Keys.Contains)
                && !dict2.Where(entry => !Object.Equals(dict1[entry.Key], entry.Value)).Any();
        }
        /// <summary>
        /// Get the key in the dictionary by value. Throws an exception if the <paramref name="val"/> does not exist.
        /// </summary>
        /// <returns>The key associated to a value.</returns>
        /// <exception cref="KeyNotFoundException">The <paramref name="val"/> does not exist in the dictionary.</exception>
        public static TKey KeyByValue<TKey, TValue>(this IDictionary<TKey, TValue> dict, TValue val)
        {
            // Values are not unique, so this returns the first match in enumeration order. That
            // order is unspecified for many dictionaries and costs a linear scan.
            foreach (KeyValuePair<TKey, TValue> pair in dict)
            {
                if (Object.Equals(pair.Value, val))
                {
                    return pair.Key;
                }
            }
            throw new KeyNotFoundException();
        }
        /// <summary>
        /// Get the key in the dictionary by value. Returns specified default if the <paramref name="val"/> does not exist.
        /// </summary>
        /// <returns>The key associated to a value.</returns>
        public static TKey KeyByValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dict, TValue val, TKey elseValue)
        {
            foreach (KeyValuePair<TKey, TValue> pair in dict)
            {
                if (Object.Equals(pair.Value, val))
                {
                    return pair.Key;
                }
            }
            return elseValue;
        }
        /// <summary>
        /// Gets the value from the dictionary if the <c>key</c> is found. Returns specified
        /// <paramref name="defaultValue"/> if the <c>key</c> is not found.
        /// </summary>
        /// <param name="dict">The dictionary.</param>
        /// <param name="key">Key of the value to return.</param>
        /// <param name="defaultValue">Value to return if key is not found.</param>
        /// <returns>The value associated with the given key in the dictionary. If the key is not found
        /// in the dictionary, returns the <paramref name="defaultValue"/>.</returns>
        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dict
            , TKey key
            , TValue defaultValue)
        {
            // This uses two lookups. A null key throws for Dictionary, as with ContainsKey.
            if (dict.ContainsKey(key))
            {
                return dict[key];
            }
            return defaultValue;
        }
    }
}
