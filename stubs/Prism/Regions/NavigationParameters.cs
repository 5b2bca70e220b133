// Stand-in for Prism's Prism.Regions.NavigationParameters (Prism is not served): named values handed
// with a navigation request; filled by a collection initializer.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Regions
{
    public class NavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        public int Count => _entries.Count;

        /// <summary>
        /// The first value under the key; null when there is none.
        /// </summary>
        public object this[string key] => _entries.FirstOrDefault(entry => entry.Key == key).Value;

        public void Add(string key, object value)
        {
            _entries.Add(new KeyValuePair<string, object>(key, value));
        }

        public bool ContainsKey(string key)
        {
            return _entries.Any(entry => entry.Key == key);
        }

        /// <summary>
        /// The first value under the key as a T; default(T) when there is none or it is no T.
        /// </summary>
        public T GetValue<T>(string key)
        {
            return this[key] is T value ? value : default(T);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
