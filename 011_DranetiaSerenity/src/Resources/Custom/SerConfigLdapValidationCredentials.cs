/*
 * Describes the LDAP connection and search settings used to validate credentials, as a JSON shape.
 * Fields such as base_dn, search_attributes, server_name, server_port and server_tls_enabled are
 * always written, while the optional ones, including both passwords, are dropped from the output
 * when unset.
 */
namespace Dranetia.Serenity.Resources.Custom
{
    using System;
    using Newtonsoft.Json;
    using Dranetia.Serenity.Interfaces;

    internal class SerConfigLdapValidationCredentials : SerResourceBase, ISerConfigLdapValidationCredentials
    {
        public SerConfigLdapValidationCredentials()
        {
            // Fixes the resource type tag when an instance is created, so callers need not set it
            // themselves.
            Type = "Config.Ldap.ValidationCredentials";
        }

        [JsonProperty(PropertyName = "base_dn")]
        public string BaseDn { get; set; }

        /// <summary>
        /// Nullable, so three states exist: null is omitted from the JSON, while an explicit true
        /// or false is written, because null is also the default value.
        /// </summary>
        [JsonProperty(PropertyName = "ldap_users_and_roles", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? LdapUsersAndRoles { get; set; }

        [JsonProperty(PropertyName = "object_classes", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ObjectClasses { get; set; }

        [JsonProperty(PropertyName = "password", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Password { get; set; }

        /// <summary>
        /// Unlike the optional fields, a null value here is written as an explicit JSON null.
        /// </summary>
        [JsonProperty(PropertyName = "search_attributes")]
        public string SearchAttributes { get; set; }

        [JsonProperty(PropertyName = "search_dn", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SearchDn { get; set; }

        [JsonProperty(PropertyName = "search_dn_password", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SearchDnPassword { get; set; }

        [JsonProperty(PropertyName = "server_name")]
        public string ServerName { get; set; }

        /// <summary>
        /// There are no ignore settings here, so an unset port is written as 0.
        /// </summary>
        [JsonProperty(PropertyName = "server_port")]
        public int ServerPort { get; set; }

        [JsonProperty(PropertyName = "server_tls_enabled")]
        public bool ServerTlsEnabled { get; set; }

        [JsonProperty(PropertyName = "sso_domain", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SingleSignOnDomain { get; set; }

        /// <summary>
        /// This is a plain bool with DefaultValueHandling.Ignore, and false is its default, so
        /// false is left out of the output and only true is written.
        /// </summary>
        [JsonProperty(PropertyName = "sso", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool SingleSignOnEnabled { get; set; }

        [JsonProperty(PropertyName = "two_stage_binding", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? TwoStageBinding { get; set; }

        [JsonProperty(PropertyName = "user_name", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "vx_root_dn", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string VxRootDn { get; set; }

        [JsonProperty(PropertyName = "vx_system_dn", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string VxSystemDn { get; set; }
    }
}
