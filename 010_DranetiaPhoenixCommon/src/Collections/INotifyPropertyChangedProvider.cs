using System;
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// The property changed provides additional methods to disable RaisePropertyChanged notification
    /// events from being triggered.
    ///
    /// If IsSuspended is set to true, the properties in all select instances will NOT
    /// raise a PropertyChanged event. Setting, getting or raising a property change event will not
    /// update or raise an event.
    ///
    /// If IsDisabled is set to true, the properties in all select instances will NOT
    /// Change, but a property change event will be raised.   These objects should only contain properties
    /// that are read processed during any rendering sequences.
    /// </summary>
    public interface INotifyPropertyChangedProvider
    {
        /// <summary>
        /// Gets a value indicating whether the provider is currently being bound to
        /// </summary>
        bool IsBound { get; }

        /// <summary>
        /// Gets a value indicating if the notification events have been suspended
        /// </summary>
        bool IsSuspended { get; }


        /// <summary>
        /// Gets a value indicating if the notification events have been disabled
        /// </summary>
        bool IsDisabled { get; }

        /// <summary>
        /// Disables the instance by suspending all property changed events by calling the
        /// <see cref="SuspendNotifications"/> method.  To re-enable, dispose the object
        /// IDisposable object or call the <see ref="Enable"/> method.
        /// </summary>
        IDisposable Disable();

        /// <summary>
        /// Enables an instance that was previously disabled
        /// </summary>
        void Enable();

        /// <summary>
        /// Disables all property changed events <see cref="IsSuspended"/> that belong with the instance.  To
        /// re-enable, dispose the object IDisposable object or call the <see ref="ResumeNotifications"/> method.
        /// </summary>
        IDisposable SuspendNotifications();

        /// <summary>
        /// Resumes event notifications for the instance.
        /// </summary>
        void ResumeNotifications();

        /// <summary>
        /// Adds an event handler for the PropertyChanged event for any bound object.
        /// </summary>
        /// <param name="eventHandler">Event to be added</param>
        /// <param name="source">Source of the event being registered</param>
        void Add(PropertyChangedEventHandler eventHandler, object source = null);

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">(Optional) The property name that has changed</param>
        void RaisePropertyChanged(string propertyName = null);

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="sender">(Optional) Sender of the notification. </param>
        /// <param name="propertyName">(Optional) The property name that has changed</param>
        void RaisePropertyChanged(object sender, string propertyName = null);

        /// <summary>
        /// Remove an event handler to the PropertyChanged event for any bound object.
        /// </summary>
        /// <param name="eventHandler">Event to be added</param>
        /// <param name="source">Source of the event being removed</param>
        void Remove(PropertyChangedEventHandler eventHandler, object source = null);
    }
}
