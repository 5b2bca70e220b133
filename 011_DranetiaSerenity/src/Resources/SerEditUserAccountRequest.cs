/*
 * Request body for editing a user account's flags: set once through the constructor, read-only
 * afterwards, and written by Json.NET under snake_case names.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    class SerEditUserAccountRequest
    {
        public SerEditUserAccountRequest(bool allowRunAs, bool enabled, bool passwordExpirationDisabled, bool? bypassLdap)
        {
            AllowRunAs = allowRunAs;
            Enabled = enabled;
            BypassLdap = bypassLdap;
            PasswordExpirationDisabled = passwordExpirationDisabled;
        }

        [JsonProperty(PropertyName = "allow_run_as")]
        public bool AllowRunAs { get; private set; }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; private set; }

        /// <summary>
        /// Left null, Json.NET's default null handling still writes bypass_ldap as null rather than
        /// dropping it.
        /// </summary>
        [JsonProperty(PropertyName = "bypass_ldap")]
        public bool? BypassLdap { get; private set; }

        [JsonProperty(PropertyName = "password_expiration_disabled")]
        public bool PasswordExpirationDisabled { get;  private set; }
    }
}
