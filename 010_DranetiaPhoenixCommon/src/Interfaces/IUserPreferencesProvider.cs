/*
 * Disposable source of user preferences: feedback overlay and timeline timestamp flags, plus a
 * change event.
 */
using System;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface IUserPreferencesProvider : IDisposable
    {
        event EventHandler<UserPreferencesChangedEventArgs> UserPreferencesChanged;

        bool IsFeedbackOverlayEnabled { get; }

        bool ShowTimelineTimestamp { get; }
    }
}
