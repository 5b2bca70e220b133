using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// The collection change processor provides all collection change notifications for
    /// <see cref="ReadOnlyMirroredCollection{TSource,TTarget}"/> and <see cref="KeyedList{TKey,T}"/>
    /// Collections.
    /// </summary>
    public interface ICollectionChangeProcessor : IChangeProcessor, INotifyPropertiesChangedProvider
    {
        /// <summary>
        /// Adds a listener for the <see cref="INotifyCollectionChanged.CollectionChanged"/> event.
        /// </summary>
        /// <param name="collectionChangedHandler">The handler being added as a listener</param>
        void Add(NotifyCollectionChangedEventHandler collectionChangedHandler);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with an Add action for a range of items
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="count"></param>
        void NotifyAddRange(int startIndex, int count);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with a reset action
        /// </summary>
        void NotifyCollectionReset();

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with a Remove action for a range of items
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="count"></param>
        void NotifyRemoveRange(int startIndex, int count);

        /// <summary>
        /// Removes a listener for the <see cref="INotifyCollectionChanged.CollectionChanged"/> event.
        /// </summary>
        /// <param name="collectionChangedHandler">The handler being added as a listener</param>
        void Remove(NotifyCollectionChangedEventHandler collectionChangedHandler);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with a Move action and item given
        /// </summary>
        /// <param name="oldIndex"></param>
        /// <param name="newIndex"></param>
        /// <param name="item"></param>
        void NotifyMove(int oldIndex, int newIndex, object item);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with
        /// a Remove action and item given.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        void NotifyRemove(int index, object item);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with
        /// a Remove action and items given.
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="items"></param>
        void NotifyRemoveRange(int startIndex, IEnumerable<object> items);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with
        /// a Remove action for the items between the first and last item given.
        /// </summary>
        /// <param name="firsItem"></param>
        /// <param name="lastItem"></param>
        void NotifyRemoveRange(object firsItem, object lastItem);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with a Replace action and item given
        /// </summary>
        /// <param name="index"></param>
        /// <param name="replaceItem"></param>
        /// <param name="item"></param>
        void NotifyReplace(int index, object replaceItem, object item);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with an Add action and item given
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        void NotifyAdd(int index, object item);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with an Add action and subset of items given
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="items"></param>
        void NotifyAddRange(int startIndex, IEnumerable<object> items);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with the appropriate action for the add, remove or replace actions
        /// </summary>
        /// <param name="action"></param>
        /// <param name="item"></param>
        /// <param name="index"></param>
        void NotifyCollectionChanged(NotifyCollectionChangedAction action, object item, int index);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with the appropriate action for the move action
        /// </summary>
        /// <param name="action"></param>
        /// <param name="item"></param>
        /// <param name="index"></param>
        /// <param name="oldIndex"></param>
        void NotifyCollectionChanged(NotifyCollectionChangedAction action, object item, int index, int oldIndex);

        /// <summary>
        /// Raises the <see cref="INotifyCollectionChanged.CollectionChanged"/> event with the appropriate action for the replace action
        /// </summary>
        /// <param name="action"></param>
        /// <param name="oldItem"></param>
        /// <param name="newItem"></param>
        /// <param name="index"></param>
        void NotifyCollectionChanged(NotifyCollectionChangedAction action, object oldItem, object newItem, int index);
    }
}
