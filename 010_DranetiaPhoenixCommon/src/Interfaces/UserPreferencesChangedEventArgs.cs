using System;

namespace Dranetia.Phoenix.Common.Interfaces
{
    /// <summary>
    /// Raised by <see cref="IUserPreferencesProvider"/> when the user's preferences change; the
    /// new values are read from the provider.
    /// </summary>
    public class UserPreferencesChangedEventArgs : EventArgs
    {
    }
}
