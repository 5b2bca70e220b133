/*
 * Relays PropertyChanged from the items it holds through one ItemPropertyChanged event. Item
 * handlers are attached and detached as each CollectionChanged argument reports items entering and
 * leaving, and ClearItems detaches all items before the reset. It also offers helpers that raise
 * the collection's own PropertyChanged by name.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Collections
{
    public class PropertyChangedObservableCollection<T> : ObservableCollection<T> where T : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Base handlers run first, so CollectionChanged listeners see an added item before its
            // property events are relayed.
            base.OnCollectionChanged(e);

            if (e.NewItems != null)
            {
                // Handlers are attached once per occurrence, so an item added twice relays each
                // change twice. In a Move the same item appears in both lists: it is attached here
                // and detached below, which leaves its subscriptions unchanged.
                foreach (var newItem in e.NewItems.Cast<T>())
                    newItem.PropertyChanged += OnItemPropertyChanged;
            }

            // Clear raises a Reset with no OldItems, so ClearItems detaches those items itself.
            if (e.OldItems != null)
            {
                foreach (var oldItem in e.OldItems.Cast<T>())
                    oldItem.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        protected override void ClearItems()
        {
            foreach (var item in Items)
                item.PropertyChanged -= OnItemPropertyChanged;
            base.ClearItems();
        }

        protected virtual void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ItemPropertyChanged != null) ItemPropertyChanged(sender, e);
        }

        [Conditional("DEBUG"), DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object. 
            var type = GetType();
            // The name is checked against the collection's own type, not T, and a null or empty
            // name passes. The Conditional attribute drops calls to this method unless DEBUG is
            // defined.
            if (!string.IsNullOrEmpty(propertyName) && (type.GetProperty(propertyName) == null))
                throw new ArgumentException("Property not found", propertyName);
        }

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName cannot be null or empty.");

            RaisePropertyChanged(propertyName);
        }
    }
}
