/*
 * Adds change notification to KeyedList by sending collection and property events through a
 * CollectionViewNotifier, which is handed to LazyValue.Create as a factory rather than built in
 * the constructor. Handler registration, suspension and the internal collection-change hook all go
 * through the Notifier property. The base class's major-change hooks switch notifications off and
 * back on around bulk work. Property-change handlers are also kept in a local delegate, so the
 * class can raise its own property events directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Collections
{
    public class ObservableKeyedList<TKey, T> : KeyedList<TKey, T>, INotifyCollectionChanged, INotifyPropertyChanged, ISuspendNotifications
    {
        private PropertyChangedEventHandler _propertyChanged;
        private readonly LazyValueHolder<CollectionViewNotifier> _notifier;

        public ObservableKeyedList(Func<T, TKey> keySelector, IEqualityComparer<TKey> comparer) : this(keySelector, new Dictionary<TKey, T>(comparer))
        {
        }

        public ObservableKeyedList(Func<T, TKey> keySelector, IDictionary<TKey, T> keyMap = null) : base(keySelector, keyMap)
        {
            // CreateNotifier is virtual, so a subclass override decides which notifier is built;
            // it is passed as a factory here, not called.
            _notifier = LazyValue.Create(CreateNotifier);
        }

        public ObservableKeyedList(Func<T, TKey> keySelector, IEnumerable<T> items) : this(keySelector, default(IDictionary<TKey, T>))
        {
            Load(items);
        }

        #region INotifyCollectionChanged
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add { Notifier.Add(value); }
            remove { Notifier.Remove(value); }
        }
        #endregion

        #region ISuspendNotifications
        public IDisposable DisableNotifications() { return Notifier.Disable(); }
        public void EnableNotifications() { Notifier.Enable(); }
        public bool NotificationsSuspended { get { return Notifier.IsSuspended; } }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                Notifier.Add(value, null);
                // Keeping the handler locally as well lets NotifyPropertyChanged raise events
                // without going through the notifier.
                _propertyChanged += value;
            }
            remove
            {
                Notifier.Remove(value, null);
                _propertyChanged -= value;
            }
        }
        #endregion

        #region KeyValuePairCollection<TKey, T> - overrides
        public void ResumeNotifications()
        {
            Notifier.ResumeNotifications();
        }

        public override IDisposable SuspendNotifications()
        {
            return Notifier.SuspendNotifications();
        }

        protected internal override CollectionViewNotifier Notifier
        {
            get { return _notifier.Value; }
            // InternalCollectionChanged reads and writes the hook on whatever notifier is current,
            // so after a replacement it refers to the new instance's hook.
            set { _notifier.Set(value); }
        }

        protected override void OnBeginMajorChange()
        {
            // The IDisposable returned by Disable is not kept; OnEndMajorChange turns
            // notifications back on with Enable instead.
            Notifier.Disable();
        }

        protected override void OnEndMajorChange()
        {
            Notifier.Enable();
        }
        #endregion

        protected internal Func<NotifyCollectionChangedEventArgs, bool> InternalCollectionChanged
        {
            get { return Notifier._internalCollectionChanged; }
            set { Notifier._internalCollectionChanged = value; }
        }

        #region Virtual Methods
        protected virtual CollectionViewNotifier CreateNotifier() { return CollectionViewNotifier.For(this, null); }
        #endregion

        #region Property Methods
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName cannot be null or empty.");

            // Only handlers added through PropertyChanged are invoked here; nothing is sent
            // through the notifier.
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
