using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A Serenity user account.
    /// </summary>
    public class SerUserAccount : ModifiableResource, ISerUserAccount
    {
        #region Lifecycle

        public SerUserAccount()
        {
            // Sets the resource type the server expects for user accounts.
            Type = "UserAccount";
        }

        #endregion

        #region Link Keys

        /// <summary>
        /// Unlike other resources, the edit key here is a bare relation name, not a path.
        /// </summary>
        internal static class LinkKeys
        {
            public const string EDIT = "edit";
        }

        #endregion

        #region Public properties

        /// <summary>
        /// If the user has authority to assume the roles of other users?
        /// </summary>
        [JsonProperty(PropertyName = "allow_run_as")]
        public bool AllowRunAs { get; set; }

        /// <summary>
        /// Whether or not it is available to log in. 
        /// </summary>
        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

         /// <summary>
        /// Gets or sets a value indicating whether [bypass LDAP].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [bypass LDAP]; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty(PropertyName = "bypass_ldap")]
        public bool? BypassLdap { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [password expiration disabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [password expiration disabled]; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty(PropertyName = "password_expiration_disabled")]
        public bool PasswordExpirationDisabled { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the edit resource.
        /// </summary>
        protected override object GetEditResource()
        {
            // Only these four settings are sent on save; BypassLdap stays nullable so an unset
            // value can be passed as null.
            return new SerEditUserAccountRequest(AllowRunAs, Enabled, PasswordExpirationDisabled, BypassLdap);
        }

        #endregion
    }
}
