using GalaSoft.MvvmLight.Messaging;
using Dranetia.Phoenix.Common.Components;

namespace Dranetia.Phoenix.Shared.Messages
{
    /// <summary>
    /// Messaging object indicating that login password expired change has occurred.
    /// </summary>
    public class ExpiredPasswordChangedMessage : MessageBase
    {
        /// <summary>
        /// Phoenix user name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// A new login password used to authenticate to a local or remote system.
        /// </summary>
        public IHaveMaskedText NewPassword { get; set; }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="newPassword">A new login password used to authenticate to a local or remote system</param>
        /// <param name="userName">Phoenix user name</param>
        public ExpiredPasswordChangedMessage(IHaveMaskedText newPassword, string userName = null)
        {
            // The password travels as IHaveMaskedText instead of a plain string. UserName stays
            // null when the sender leaves it out.
            NewPassword = newPassword;
            UserName = userName;
        }
    }
}
