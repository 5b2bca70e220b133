using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace IxdeNor.Extensions
{
    /// <summary>
    /// Provides public extensions to the ObservableCollection class
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds the items one by one, so each raises its own change notification.
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> me, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                me.Add(item);
            }
        }
    }
}
