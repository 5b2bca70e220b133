/*
 * Turns list-change calls into NotifyCollectionChanged events that carry Sender as their sender,
 * each followed by Count and Item[] property changes. Every Notify method builds an event args
 * object and hands it to Raise. Raise offers it to the internal hook first, then either records
 * that a change was held back while the notifier is disabled or suspended, or delivers it. The
 * OnEnabled and OnResumed overrides turn held-back changes into a single Reset. Range calls that
 * get only an index and a count, or two end items, cannot name the changed items, so they report a
 * Reset and ignore their arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Raises CollectionChanged (and the Count and indexer property changes) for a collection.
    /// Changes made while notifications are disabled or suspended are not reported one by one:
    /// bound views get a single Reset when the last disable ends (the caller changed the list
    /// directly), or when the last suspension ends after a change was held back.
    /// </summary>
    public class CollectionViewNotifier : NotifyPropertiesChangedProvider, ICollectionChangeProcessor
    {
        /// <summary>
        /// Null means no hook. When the hook returns true, the change neither reaches subscribers
        /// nor marks a held-back change.
        /// </summary>
        internal Func<NotifyCollectionChangedEventArgs, bool> _internalCollectionChanged;
        private NotifyCollectionChangedEventHandler _collectionChanged;
        /// <summary>
        /// Raise sets this when a change arrives while disabled or suspended. OnResumed reads and
        /// clears it, and OnEnabled clears it.
        /// </summary>
        private bool _changedWhileOff;

        public CollectionViewNotifier(object sender, Func<NotifyCollectionChangedEventArgs, bool> internalCollectionChanged = null)
            : base(sender)
        {
            _internalCollectionChanged = internalCollectionChanged;
        }

        public static CollectionViewNotifier For(object sender, Func<NotifyCollectionChangedEventArgs, bool> internalCollectionChanged = null)
        {
            return new CollectionViewNotifier(sender, internalCollectionChanged);
        }

        /// <summary>A hook that sees each change first; returning true means it handled the change.</summary>
        public Func<NotifyCollectionChangedEventArgs, bool> InternalCollectionChanged
        {
            get { return _internalCollectionChanged; }
            set { _internalCollectionChanged = value; }
        }

        public bool IsCollectionChangeBound => _collectionChanged != null;

        public bool UseAsyncNotifications { get; set; }

        public void Add(NotifyCollectionChangedEventHandler collectionChangedHandler)
        {
            _collectionChanged += collectionChangedHandler;
        }

        public void Remove(NotifyCollectionChangedEventHandler collectionChangedHandler)
        {
            _collectionChanged -= collectionChangedHandler;
        }

        public override void RemoveSubscribers()
        {
            base.RemoveSubscribers();
            _collectionChanged = null;
        }

        /// <summary>
        /// Looks up where the item is now, so call it after the item is in the list. A sender that
        /// is not an IList, or an item it does not hold, gives index -1.
        /// </summary>
        public void NotifyAdd(object item) => NotifyAdd(IndexOf(item), item);

        public void NotifyAdd(int index, object item) => NotifyCollectionChanged(NotifyCollectionChangedAction.Add, item, index);

        public void NotifyAddRange(int startIndex, int count) => NotifyCollectionReset();

        public void NotifyAddRange(int startIndex, IEnumerable<object> items)
            => Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, items.ToList(), startIndex));

        public void NotifyRemove(object item) => NotifyRemove(-1, item);

        public void NotifyRemove(int index, object item) => NotifyCollectionChanged(NotifyCollectionChangedAction.Remove, item, index);

        public void NotifyRemoveRange(int startIndex, int count) => NotifyCollectionReset();

        public void NotifyRemoveRange(int startIndex, IEnumerable<object> items)
            => Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, items.ToList(), startIndex));

        public void NotifyRemoveRange(object firsItem, object lastItem) => NotifyCollectionReset();

        /// <summary>
        /// replaceItem is the item that left the slot and item is the one now in it.
        /// </summary>
        public void NotifyReplace(int index, object replaceItem, object item)
            => NotifyCollectionChanged(NotifyCollectionChangedAction.Replace, replaceItem, item, index);

        public void NotifyMove(int oldIndex, int newIndex, object item)
            => NotifyCollectionChanged(NotifyCollectionChangedAction.Move, item, newIndex, oldIndex);

        public void NotifyCollectionReset() => Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        public void NotifyCollectionChanged(NotifyCollectionChangedAction action, object item, int index)
            => Raise(new NotifyCollectionChangedEventArgs(action, item, index));

        public void NotifyCollectionChanged(NotifyCollectionChangedAction action, object item, int index, int oldIndex)
            => Raise(new NotifyCollectionChangedEventArgs(action, item, index, oldIndex));

        /// <summary>
        /// The order is swapped here because the Replace constructor of
        /// NotifyCollectionChangedEventArgs takes the new item before the old one.
        /// </summary>
        public void NotifyCollectionChanged(NotifyCollectionChangedAction action, object oldItem, object newItem, int index)
            => Raise(new NotifyCollectionChangedEventArgs(action, newItem, oldItem, index));

        protected override void OnEnabled()
        {
            base.OnEnabled();
            // The flag is cleared before the Reset so that, if a suspension is still active, the
            // Reset's own pass through Raise marks it again and it is raised on resume.
            _changedWhileOff = false;
            // This resets even when no change was recorded, because a disabled period means the
            // list may have been changed without any Notify call.
            NotifyCollectionReset();
        }

        protected override void OnResumed()
        {
            base.OnResumed();
            if (!_changedWhileOff)
                return;

            // As in OnEnabled, the flag is cleared before the Reset so that a notifier that is
            // still disabled records the Reset as held back again.
            _changedWhileOff = false;
            NotifyCollectionReset();
        }

        private void Raise(NotifyCollectionChangedEventArgs args)
        {
            if (_internalCollectionChanged != null && _internalCollectionChanged(args))
                return;

            // The hook has already seen the change by this point, so it runs even while
            // notifications are off.
            if (IsDisabled || IsSuspended)
            {
                _changedWhileOff = true;
                return;
            }

            _collectionChanged?.Invoke(Sender, args);
            // Count and Item[] are the property names that WPF bindings watch for a collection's
            // size and indexer.
            RaisePropertyChanged("Count");
            RaisePropertyChanged("Item[]");
        }

        private int IndexOf(object item)
        {
            // Sender is usually the list that owns this notifier.
            return (Sender as IList)?.IndexOf(item) ?? -1;
        }
    }
}
