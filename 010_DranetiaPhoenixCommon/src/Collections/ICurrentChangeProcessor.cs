using System;
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// The collection change processor provides all collection change notifications for
    /// <see cref="ReadOnlyMirroredCollection{TSource,TTarget}"/>
    /// </summary>
    public interface ICurrentChangeProcessor : IChangeProcessor
    {
        /// <summary>
        /// Adds a listener for the <see cref="ICollectionView.CurrentChanging"/> event.
        /// </summary>
        /// <param name="handler">The handler being added as a listener</param>
        void Add(CurrentChangingEventHandler handler);

        /// <summary>
        /// Adds a listener for the <see cref="ICollectionView.CurrentChanged"/> event.
        /// </summary>
        /// <param name="handler">The handler being added as a listener</param>
        void Add(EventHandler handler);

        /// <summary>
        /// Gets the value indicating whether a <see cref="ICurrentChangeProcessor"/> is bound to the view class
        /// </summary>
        bool IsCurrentBound { get; }

        /// <summary>
        /// Raises the <see cref="ICollectionView.CurrentChanged"/> event.
        /// </summary>
        void NotifyCurrentChanged();

        /// <summary>
        /// Raises the <see cref="ICollectionView.CurrentChanging"/> event.
        /// </summary>
        /// <returns>True if the changed is accepted, false otherwise</returns>
        bool NotifyCurrentChanging();

        /// <summary>
        /// Removes a listener for the <see cref="ICollectionView.CurrentChanging"/> event.
        /// </summary>
        /// <param name="handler">The handler being removed as a listener</param>
        void Remove(CurrentChangingEventHandler handler);

        /// <summary>
        /// Removes a listener for the <see cref="ICollectionView.CurrentChanged"/> event.
        /// </summary>
        /// <param name="handler">The handler being removed as a listener</param>
        void Remove(EventHandler handler);
    }
}
