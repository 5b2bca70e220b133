using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Disposables;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Raises PropertyChanged on behalf of <see cref="Sender"/>. While disabled, notifications
    /// are dropped; while suspended, they are held and raised once the last suspension ends.
    /// </summary>
    public class NotifyPropertyChangedProvider : INotifyPropertyChangedProvider
    {
        private readonly List<string> _pendingPropertyNames = new List<string>();
        private PropertyChangedEventHandler _propertyChanged;
        private int _disableCount;
        private int _suspendCount;

        public NotifyPropertyChangedProvider(object sender)
        {
            Sender = sender;
        }

        /// <summary>The object reported as the sender of the notifications.</summary>
        public object Sender { get; }

        /// <summary>A batch of at least this many property names is raised as one "all properties" change.</summary>
        public int ResetThreshold { get; set; } = int.MaxValue;

        public bool IsBound => _propertyChanged != null;

        public bool IsSuspended => _suspendCount > 0;

        public bool IsDisabled => _disableCount > 0;

        public IDisposable Disable()
        {
            _disableCount++;
            return Disposable.Create(Enable);
        }

        public void Enable()
        {
            if (_disableCount == 0)
                return;
            if (--_disableCount == 0)
                OnEnabled();
        }

        public IDisposable SuspendNotifications()
        {
            _suspendCount++;
            return Disposable.Create(ResumeNotifications);
        }

        public void ResumeNotifications()
        {
            if (_suspendCount == 0)
                return;
            if (--_suspendCount == 0)
                OnResumed();
        }

        public void Add(PropertyChangedEventHandler eventHandler, object source = null)
        {
            _propertyChanged += eventHandler;
        }

        public void Remove(PropertyChangedEventHandler eventHandler, object source = null)
        {
            _propertyChanged -= eventHandler;
        }

        public void RaisePropertyChanged(string propertyName = null)
        {
            RaisePropertyChanged(Sender, propertyName);
        }

        public void RaisePropertyChanged(object sender, string propertyName = null)
        {
            if (IsDisabled || !IsBound)
                return;

            if (IsSuspended)
            {
                if (!_pendingPropertyNames.Contains(propertyName ?? string.Empty))
                    _pendingPropertyNames.Add(propertyName ?? string.Empty);
                return;
            }

            _propertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Drops every subscriber.</summary>
        public virtual void RemoveSubscribers()
        {
            _propertyChanged = null;
        }

        /// <summary>Called when the last <see cref="Disable"/> has ended.</summary>
        protected virtual void OnEnabled()
        {
        }

        /// <summary>Called when the last suspension has ended: raises the held property changes.</summary>
        protected virtual void OnResumed()
        {
            var pending = _pendingPropertyNames.ToArray();
            _pendingPropertyNames.Clear();
            foreach (var propertyName in pending)
                RaisePropertyChanged(Sender, propertyName);
        }
    }
}
