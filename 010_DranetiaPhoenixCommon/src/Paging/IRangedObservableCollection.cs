using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Paging
{
    /// <summary>
    /// A collection that is asynchronous in nature and that provides <see cref="INotifyCollectionChanged"/> and 
    /// <see cref="INotifyPropertyChanged"/>.
    /// 
    /// <para>Instances are loaded seamlessly behind the scene when their data is required.</para>
    /// 
    /// <para>Object instances added or removed from the collection will not be maintained when
    /// the collection is refreshed.  They are treated as additions only.</para>
    /// </summary>
    /// <typeparam name="T">The type of each item in the collection.</typeparam>
    public interface IRangedObservableCollection<T> : INotifyPropertyChanged, INotifyCollectionChanged, IList<T>
    {
        /// <summary>
        /// Adds the elements of the specified collection to the end of the ObservableCollection(Of T).
        /// </summary>
        /// <param name="items">The items to add.</param>
        void AddRange(IEnumerable<T> items);

        /// <summary>
        /// Removes a range of elements from the Collection(Of T).
        /// </summary>
        /// <param name="items">The items to remove.</param>
        /// <returns>True if the items were removed, false otherwise.</returns>
        bool RemoveRange(IEnumerable<T> items);
    }
}
