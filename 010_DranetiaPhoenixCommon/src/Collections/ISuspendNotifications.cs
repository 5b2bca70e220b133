using System;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// The <see cref="SuspendNotifications"/> class provides the ability to suspend notifications of
    /// event related messages for the lifetime of the object.  Setting the IsSuspended property to true
    /// will cause all events to be suspended until the callee resumes notifications.
    /// </summary>
    /// <example>
    /// Suspending notifications two types.
    /// 
    /// The IsSuspended property will suspend notifications for the duration of <see cref="IDisposable"/> object
    /// return from the <see cref="SuspendNotifications"/> method.  This object can be disposed like any other
    /// IDisposable object (ie. disposed within a using statement).  Suspending notifications this way provides an easy
    /// way to disable notifications in error cases, because the dispose call can still occur even if an exception
    /// occurs.
    /// 
    /// Setting the IsSuspended property directly requires the caller to resume the notifications after the notifications
    /// should be suspended.  Use this method when a suspend notification does not need to be resumed with an exception
    /// occurs.
    /// </example>
    public interface ISuspendNotifications
    {
        /// <summary>
        /// Gets or sets a value indicating whether this object is notifications suspended
        /// </summary>
        IDisposable SuspendNotifications();

        /// <summary>
        /// Determines if the object has suspended notifications
        /// </summary>
        bool NotificationsSuspended { get; }

        /// <summary>
        /// Resumes notifications the object to process any pending notifications events
        /// </summary>
        void ResumeNotifications();
    }
}
