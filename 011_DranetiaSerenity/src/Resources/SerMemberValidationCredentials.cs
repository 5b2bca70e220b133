/*
 * Request body for checking a member's credentials: user name, password, host and port serialize
 * under snake_case keys, and the constructor fixes Type to "Member.ValidationCredentials".
 * SerMembers.ValidateMemberAdministratorCredentials fills one in and posts it to the validate
 * link.
 */
namespace Dranetia.Serenity.Resources
{
    using Interfaces;

    using Newtonsoft.Json;

    internal class SerMemberValidationCredentials : SerResourceBase, ISerMemberValidationCredentials
    {
        public SerMemberValidationCredentials()
        {
            // Setting Type here means no caller has to set it.
            this.Type = "Member.ValidationCredentials";
        }

        #region ISerMemberValidationCredentials
        /// <inheritdoc />
        [JsonProperty(PropertyName = "username")]
        public string UserName { get; set; }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "host")]
        public string Host { get; set; }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "port")]
        public int Port { get; set; }
        #endregion ISerMemberValidationCredentials
    }
}
