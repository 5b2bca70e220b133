using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Represents an ordered collection of items of type 'T' where the key is the item's name.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObservableSortedNameKeyedList<T> : ObservableSortedKeyedList<string, T>, INameKeyedList<T> where T : INameKey
    {
        /// <summary>
        /// The default constructor that keys the collection off of the item "Name" with no other means
        /// of comparison than default.
        /// </summary>
        public ObservableSortedNameKeyedList()
            : base(item => item.Name)
        {
        }

        /// <summary>
        /// This contructor creates an instance of the collection and then populates it with the given
        /// <paramref name="items"/>.
        ///
        /// This constructor is equivalent to:
        ///     var ob = new ObservableSortedNameKeyedList();
        ///     ob.Load(items);
        /// 
        /// </summary>
        /// <param name="items">The items to populate the collection with at constuction.</param>
        public ObservableSortedNameKeyedList(IEnumerable<T> items)
            : this()
        {
            // Load disables notifications, so these items raise no events.
            Load(items);
        }
    }
}
