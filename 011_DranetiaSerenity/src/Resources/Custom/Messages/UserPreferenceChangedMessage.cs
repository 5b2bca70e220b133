/*
 * Messenger message announcing that a named user preference changed, carrying the new value as an
 * untyped object that is fixed at construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace Dranetia.Serenity.Resources.Custom.Messages
{
    public class UserPreferenceChangedMessage : MessageBase
    {
        public UserPreferenceChangedMessage(string userPreferenceName, object userPreferenceValue)
        {
            UserPreferenceName = userPreferenceName;
            UserPreferenceValue = userPreferenceValue;
        }

        public string UserPreferenceName { get; private set; }

        public object UserPreferenceValue { get; private set; }
    }
}
