/*
 * Wraps items with a bindable selected flag and keeps a collection-wide IsAnySelected flag
 * current. The collection recomputes that flag after every add, remove or reset, and whenever an
 * item reports an IsSelected change.
 */
using Dranetia.Phoenix.Common.ViewModel;
using System.ComponentModel;
using System.Linq;
using Dranetia.Phoenix.Common.Collections;

namespace DalriMex.Utils
{
    public class SelectionItem<T> : SeObservableObject
    {
        private bool _isSelected;

        public SelectionItem(T element, bool isSelected)
        {
            Element = element;
            IsSelected = isSelected;
        }

        public SelectionItem(T element) :this(element,false)
        {        
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // There is no equality check, so assigning the same value still raises
                // PropertyChanged and makes the owning collection recompute.
                _isSelected = value;
                NotifyPropertyChanged(nameof(IsSelected));
            }
        }

        public T Element { get; set; }
    }

    public class SelectionObservableCollection<T> : PropertyChangedObservableCollection<SelectionItem<T>>
    {
        private bool _isAnySelected;

        public bool IsAnySelected
        {
            get { return _isAnySelected; }
            set
            {
                // Skipping equal values means a recompute that finds no change raises no
                // notification.
                if (_isAnySelected == value)
                    return;

                _isAnySelected = value;
                NotifyPropertyChanged(nameof(IsAnySelected));
            }
        }

        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            UpdateAnySelected();
        }

        protected override void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsSelected matters here; replacing Element leaves the flag untouched.
            if (e.PropertyName == nameof(SelectionItem<T>.IsSelected))
                UpdateAnySelected();
        }

        private void UpdateAnySelected()
        {
            // This scans every item on each change. For example, with A selected and B not,
            // deselecting A makes the result false and raises one notification.
            IsAnySelected = Items.Any(r => r.IsSelected);
        }
    }
}
