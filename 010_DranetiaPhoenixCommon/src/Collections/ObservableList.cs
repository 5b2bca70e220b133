/*
 * A list that raises collection-changed and property-changed notifications through a
 * CollectionViewNotifier, which is created on first access to Notifier. Event subscriptions are
 * routed to the notifier. Bulk inserts and removals suspend notifications while they repeat
 * single-item operations. Clearing runs inside MajorChange, and OnEndMajorChange raises a reset
 * while notifications are on. Moves, removals and replacements capture the affected item before
 * the list changes, so notifications can report it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Threading;

namespace Dranetia.Phoenix.Common.Collections
{
	public static class ObservableList
	{
		public static ObservableList<T> Empty<T>()
		{
			return ObservableList<T>.Empty;
		}

		public static ObservableList<T> ToObservableList<T>(this IEnumerable<T> items)
		{
			return new ObservableList<T>(items);
		}
	}

	public class ObservableList<T> : ListBase<T>,
																		INotifyCollectionChanged,
																		INotifyPropertyChanged
	{
		/// <summary>
		/// ObservableList.Empty returns this one instance on every call.
		/// </summary>
		public static readonly ObservableList<T> Empty = new ObservableList<T>();

		public ObservableList()
		{
			// Deferring creation means the notifier exists only once something needs it. Because
			// CreateNotifier is virtual, a subclass can substitute its own notifier.
			_notifier = LazyValue.Create(CreateNotifier);
		}

		public ObservableList(IEnumerable<T> items)
				: this()
		{
			Load(items);
		}

		public ObservableList(int capacity)
				: this()
		{
			SetCapacity(capacity);
		}

		public event NotifyCollectionChangedEventHandler CollectionChanged
		{
			add { Notifier.Add(value); }
			remove { Notifier.Remove(value); }
		}

		public Func<NotifyCollectionChangedEventArgs, bool> InternalCollectionChanged
		{
			get { return Notifier.InternalCollectionChanged; }
			set { Notifier.InternalCollectionChanged = value; }
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { Notifier.Add(value); }
			remove { Notifier.Remove(value); }
		}

		public void SortAsync(IComparer<T> comparer, Action sorted = null)
		{
			UIContext.ExecuteAsync(() => Sort(comparer), sorted);
		}

		public void SortAsync(IComparer comparer, Action sorted = null)
		{
			// A comparer that does not implement IComparer<T> becomes null, and that null is
			// passed on to Sort.
			var c = (comparer as IComparer<T>);
			SortAsync(c, sorted);
		}

		public override IDisposable SuspendNotifications()
		{
			return Notifier.SuspendNotifications();
		}

		protected override void ClearItems()
		{
			using (MajorChange.Begin())
			{
				// The removal callback sees every item while the list still holds them, before the
				// clear.
				OnClearingItems(this);
				InternalClearItems();
			}
		}

		protected override int InsertItems(int index, IEnumerable<T> items)
		{
			var i = 0;
			// Each item goes to the next position, so three items inserted at index 2 land at 2, 3
			// and 4, and 3 is returned.
			using (SuspendNotifications())
			{
				foreach (var item in items)
				{
					InsertItem(index + i, item);
					++i;
				}
			}
			return i;
		}

		protected override void MoveItem(int oldIndex, int newIndex)
		{
			var item = this[oldIndex];
			base.MoveItem(oldIndex, newIndex);
			if (ShouldNotify)
				Notifier.NotifyMove(oldIndex, newIndex, item);
		}

		protected internal override CollectionViewNotifier Notifier
		{
			get { return _notifier.Value; }
			set { _notifier.Set(value); }
		}

		protected override void OnEndMajorChange()
		{
			if (ShouldNotify)
				Notifier.NotifyCollectionReset();
		}

		protected override void RemoveItem(int index)
		{
			var item = this[index];
			InternalRemoveItem(index);
			OnRemovedItem(index, item);
		}

		protected override void RemoveItems(int index, int count)
		{
			// The same index is removed count times because later items shift down after each
			// removal: index 1, count 3 on [a,b,c,d,e] leaves [a,e].
			using (SuspendNotifications())
				Enumerable.Repeat(index, count)
							.ForEach(RemoveItem);
		}

		protected override void SetItem(int index, T newItem)
		{
			var oldItem = this[index];
			// OnSetItem runs before the replacement, so at that moment the list still holds the
			// old item.
			OnSetItem(index, oldItem, newItem);
			base.SetItem(index, newItem);
		}

		private void OnClearingItems(IEnumerable<T> items)
		{
			if (RemovedItem != null)
				items.ForEach(RemovedItem);
		}

		protected virtual CollectionViewNotifier CreateNotifier()
		{
			return CollectionViewNotifier.For(this);
		}

		private readonly LazyValueHolder<CollectionViewNotifier> _notifier;
	}
}
