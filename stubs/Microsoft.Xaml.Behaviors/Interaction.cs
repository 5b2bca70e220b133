// Stand-in for the Microsoft.Xaml.Behaviors.Wpf package (not served): the attached collections
// through which XAML puts behaviors and triggers on an element. Each item is attached to the
// element when it is added and detached when it is removed.
using System.Collections.Specialized;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    public class AttachableCollection<T> : FreezableCollection<T> where T : DependencyObject, IAttachedObject
    {
        private DependencyObject _owner;

        internal AttachableCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        internal void Attach(DependencyObject owner)
        {
            _owner = owner;
            foreach (var item in this)
                item.Attach(owner);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_owner == null)
                return;
            if (e.OldItems != null)
                foreach (T item in e.OldItems)
                    item.Detach();
            if (e.NewItems != null)
                foreach (T item in e.NewItems)
                    item.Attach(_owner);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new AttachableCollection<T>();
        }
    }

    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "ShadowBehaviors", typeof(AttachableCollection<Behavior>), typeof(Interaction), new PropertyMetadata(null));

        private static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers", typeof(AttachableCollection<TriggerBase>), typeof(Interaction), new PropertyMetadata(null));

        public static AttachableCollection<Behavior> GetBehaviors(DependencyObject obj)
        {
            return GetCollection<Behavior>(obj, BehaviorsProperty);
        }

        public static AttachableCollection<TriggerBase> GetTriggers(DependencyObject obj)
        {
            return GetCollection<TriggerBase>(obj, TriggersProperty);
        }

        private static AttachableCollection<T> GetCollection<T>(DependencyObject obj, DependencyProperty property)
            where T : DependencyObject, IAttachedObject
        {
            var collection = (AttachableCollection<T>)obj.GetValue(property);
            if (collection == null)
            {
                collection = new AttachableCollection<T>();
                // Stored as the element's value so that bindings inside the items find the element's context.
                obj.SetValue(property, collection);
                collection.Attach(obj);
            }
            return collection;
        }
    }
}
