namespace Dranetia.Serenity.Resources
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Functional.Option;
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.Common.Model;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Transport;
    using Dranetia.Serenity.Resources.Custom;
    using Dranetia.Serenity.Utils;
    using Newtonsoft.Json;
    using Dranetia.Serenity.Exceptions;

    internal class SerConfigLdap : ModifiableResource, ISerConfigLdap, IModifiableResource, ISerResourceBase
    {
		[JsonProperty("base_dn")] public string BaseDn { get; set; }
		[JsonProperty("enabled")] public bool Enabled { get; set; }
		[JsonProperty("ldap_users_and_roles", NullValueHandling = NullValueHandling.Ignore)] public bool? LdapUsersAndRoles { get; set; }
		[JsonProperty("object_classes", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)] public string ObjectClasses { get; set; }
		[JsonProperty("search_attributes")] public string SearchAttributes { get; set; }
		[JsonProperty("search_dn", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)] public string SearchDn { get; set; }
		[JsonProperty("search_dn_password", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)] public string SearchDnPassword { get; set; }
		[JsonProperty("server_name")] public string ServerName { get; set; }
		[JsonProperty("server_port")] public int ServerPort { get; set; }
		[JsonProperty("server_tls_enabled")] public bool ServerTlsEnabled { get; set; }
		[JsonProperty("sso_domain", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)] public string SingleSignOnDomain { get; set; }
		[JsonProperty("sso", NullValueHandling = NullValueHandling.Ignore)] public bool SingleSignOnEnabled { get; set; }
		[JsonProperty("two_stage_binding", NullValueHandling = NullValueHandling.Ignore)] public bool TwoStageBinding { get; set; }
		[JsonProperty("vx_root_dn", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)] public string VxRootDn { get; set; }
		[JsonProperty("vx_system_dn", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)] public string VxSystemDn { get; set; }

        internal static class LinkKeys
        {
            public const string SERVER = "/dranetia/rel/server";

            // Validate the LDAP / Active Directory server
            public const string VALIDATE_LDAP = "/dranetia/rel/validate";
        }

        public override async Task<SerenityResponse> SaveAsync()
        {
            try
            {
                var editResource = GetEditResource();
                return await SaveAsyncCore(editResource, true, false, ResponseType.JSON, true);
            }
            catch (Exception ex)
            {
                return new SerenityResponse(false, ex);
            }
        }

        protected override object GetEditResource()
        {
            return new SerConfigLdap
            {
                BaseDn = BaseDn,
                Enabled = Enabled,
                LdapUsersAndRoles = LdapUsersAndRoles,
                ObjectClasses = ObjectClasses,
                SearchAttributes = SearchAttributes,
                SearchDn = SearchDn,
                SearchDnPassword = SearchDnPassword,
                ServerName = ServerName,
                ServerPort = ServerPort,
                ServerTlsEnabled = ServerTlsEnabled,
                SingleSignOnDomain = SingleSignOnDomain,
                SingleSignOnEnabled = SingleSignOnEnabled,
                TwoStageBinding = TwoStageBinding,
                VxRootDn = VxRootDn,
                VxSystemDn = VxSystemDn,
            };
        }

        public async Task<SerenityResponse> ValidateLdapServer(string username, string password)
        {
            var req = new SerConfigLdapValidationCredentials
            {
                BaseDn = BaseDn,
                LdapUsersAndRoles = LdapUsersAndRoles,
                ObjectClasses = ObjectClasses,
                SearchAttributes = SearchAttributes,
                SearchDn = SearchDn,
                SearchDnPassword = SearchDnPassword,
                ServerName = ServerName,
                ServerPort = ServerPort,
                ServerTlsEnabled = ServerTlsEnabled,
                SingleSignOnDomain = SingleSignOnDomain,
                SingleSignOnEnabled = SingleSignOnEnabled,
                TwoStageBinding = TwoStageBinding,
                VxRootDn = VxRootDn,
                VxSystemDn = VxSystemDn,

                // Validation specific
                Username = username,
                Password = password
            };

            var result =  (await this.ActOnRequiredLinkAsync(LinkKeys.VALIDATE_LDAP, async link =>
            {
                var serenityResponse = new SerenityResponse();
                HttpResponseMessage response = null;
                try
                {
                    response = await Client.PostSerenityResourceAsync<ISerConfigLdapValidationCredentials>(link, req, false, ResponseType.JSON, true, true, true, null);
                }
                catch (SerenityException ex)
                {
                    Log.DebugException($"LDAP server validation failed: {ex.HttpCode} {ex.SerenityError}", ex);
                    serenityResponse.Code = ex.Code;
                    serenityResponse.HttpCode = ex.HttpCode;
                    serenityResponse.Message = ex.Message;
                    serenityResponse.IsSuccess = false;
                }
                catch (Exception ex)
                {
                    Log.DebugException("Unhandled LDAP server validation error: ", ex);
                    serenityResponse.Message = ex.Message;
                    serenityResponse.IsSuccess = false;
                }
                finally
                {
                    if (response == null)
                    {
                        Log.Debug("LDAP server validation failed. Server response was null.");
                    }
                    else
                    {
                        serenityResponse.HttpCode = response.StatusCode;
                        serenityResponse.Message = response.ReasonPhrase;
                        serenityResponse.IsSuccess = response.IsSuccessStatusCode;
                    }
                }

                return serenityResponse;
            }));

            return result.ValueOrDefault;
        }

        public LdapModel ToModel()
        {
            return new LdapModel
            {
                ActiveDirectoryDomain = SingleSignOnDomain,
                BaseDn = BaseDn,
                Enabled = Enabled,
                LdapUsersAndRoles = LdapUsersAndRoles ?? (IsFieldSupported(nameof(LdapUsersAndRoles)) ? false : LdapUsersAndRoles),
                ObjectClasses = ObjectClasses,
                SearchAttributes = SearchAttributes,
                SearchDn = SearchDn,
                SearchDnPassword = SearchDnPassword,
                ServerName = ServerName,
                ServerPort = ServerPort,
                IsServerTlsEnabled = ServerTlsEnabled,
                IsSingleSignOnEnabled = SingleSignOnEnabled,
                TwoStageBinding = TwoStageBinding,
                VxRootDn = VxRootDn,
                VxSystemDn = VxSystemDn
            };
        }
    }
}
