using Newtonsoft.Json;
using System;
using System.Linq;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Request body for a password change, serialized to JSON with the "change_password" and
    /// "new_password" keys.
    /// </summary>
    internal class SerNewPasswordRequest : SerResourceBase
    {
        /// <summary>
        /// Indicates whether to change a new password from the user.
        /// </summary>
        [JsonProperty("change_password")]
        public bool ChangePassword { get; set; }

        /// <summary>
        /// Indicates new password of the user.
        /// </summary>
        [JsonProperty("new_password")]
        public string NewPassword { get; set; }

        internal SerNewPasswordRequest(bool changePassword, string newPassword)
        {
            ChangePassword = changePassword;
            NewPassword = newPassword;
            // The Type discriminator is set here so every instance serializes as a
            // NewPasswordRequest.
            Type = "NewPasswordRequest";
        }
    }
}
