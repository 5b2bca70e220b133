/*
 * Represents one user resource from the Serenity API. Newtonsoft.Json fills it from the JSON
 * fields mapped below, and it is navigated through the relation links and embedded resources it
 * carries. Derived values such as UPN, FriendlyName and Roles are recomputed from those fields on
 * each read. The three tag-permission checks fetch the user's tag collection once and cache the
 * answer in Option fields for the life of the instance. Actions such as changing the password,
 * adding tags, or loading roles, data objects, auth and account first look up a link key and then
 * call the shared Client, while SaveAsync sends back only the editable profile fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Functional.Option;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dranetia.Phoenix.Common;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Paging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;
using Constants = Dranetia.Phoenix.Common.Constants;

namespace Dranetia.Serenity.Resources
{
    public class SerUser : ModifiableResource, ISerUser
    {
        /// <summary>
        /// Request body posted to the new-password link; only the two JSON fields are declared
        /// here, and the constructor also sets the inherited Type.
        /// </summary>
        internal class SerUserNewPasswordRequest : SerResourceBase
        {
            [JsonProperty("change_password")]
            public bool change_password;

            [JsonProperty("new_password")]
            public string new_password;

            public SerUserNewPasswordRequest(string newPassword, bool change_password)
            {
                this.change_password = change_password;
                new_password = newPassword;
                // Type is inherited from SerResourceBase and is set to the same fixed string for
                // every instance.
                Type = "NewPasswordRequest";
            }
        }

        /// <summary>
        /// Relation keys looked up in the Links and Embedded dictionaries; EDIT is the only key
        /// without the shared rel prefix.
        /// </summary>
        internal static class LinkKeys
        {
            public const string EDIT = "edit";

            public const string ACCOUNT = "/dranetia/rel/account";

            public const string AUTH = "/dranetia/rel/auth";

            public const string DATA_OBJECTS = "/dranetia/rel/data_objects";

            public const string DELETE = "/dranetia/rel/delete";

            public const string NEW_PASSWORD = "/dranetia/rel/new_password";

            public const string ROLES = "/dranetia/rel/roles";

            public const string TAGS = "/dranetia/rel/tags";
        }

        /// <summary>
        /// Cached result of HasAddPrivateTagPermission; it has no value until the first call, after
        /// which the answer is reused for this instance, including a false caused by a failed
        /// fetch.
        /// </summary>
        private Option<bool> _hasAddPrivateTagPermission;

        /// <summary>
        /// Same fetch-once cache, used by HasAddPublicTagPermission.
        /// </summary>
        private Option<bool> _hasAddPublicTagPermission;

        /// <summary>
        /// Same fetch-once cache, used by HasAddFolderTagPermission.
        /// </summary>
        private Option<bool> _hasAddFolderTagPermission;

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "first_name")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "last_name")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "domain")]
        public string Domain { get; set; }

        /// <summary>
        /// The private setter means only deserialization or this class can fill the value; callers
        /// editing the user cannot change it.
        /// </summary>
        [JsonProperty(PropertyName = "password_expiration")]
        public DateTime PasswordExpiration { get; private set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "employee_id")]
        public string EmployeeId { get; set; }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// Name alone when Domain is null or empty, otherwise Name@Domain; for example Name "user1"
        /// with Domain "CORP" gives "user1@CORP".
        /// </summary>
        [JsonIgnore]
        public string UPN
        {
            get
            {
                if (string.IsNullOrEmpty(Domain))
                {
                    return Name;
                }

                return string.Format("{0}@{1}", Name, Domain);
            }
        }

        /// <summary>
        /// Prefers "First Last" after trimming, so a missing part leaves no stray space, e.g.
        /// FirstName "Ann" with LastName null gives "Ann". When both are empty it falls back to
        /// Name for a missing or "Local" domain in any casing, and to UPN otherwise, e.g.
        /// "user1@CORP".
        /// </summary>
        [JsonIgnore]
        public string FriendlyName
        {
            get
            {
                var str = string.Format("{0} {1}", FirstName, LastName).Trim();
                if (string.IsNullOrEmpty(str))
                {
                    if (string.IsNullOrEmpty(Domain) || string.Equals("Local", Domain, StringComparison.OrdinalIgnoreCase))
                    {
                        return Name;
                    }

                    return UPN;
                }

                return str;
            }
        }

        [JsonProperty(PropertyName = "phone_numbers")]
        public List<SerPhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Number of the first entry in PhoneNumbers, or an empty string when the list is empty or
        /// that entry's Number is null.
        /// </summary>
        [JsonIgnore]
        public string PhoneNumber
        {
            get
            {
                return PhoneNumbers.FirstOrDefault()?.Number ?? "";
            }
        }

        /// <summary>
        /// Starts with an empty phone list so PhoneNumber and GetEditResource have a list to work
        /// with when the JSON omits phone_numbers.
        /// </summary>
        public SerUser()
        {
            PhoneNumbers = new List<SerPhoneNumber>();
        }

        /// <summary>
        /// Returns the full tag collection already loaded through the tags link; returns null
        /// instead of throwing when the user has no tags link.
        /// </summary>
        public async Task<IAsyncCollection<ISerTag>> GetUserTags()
        {
            if (Links.TryGetValue(LinkKeys.TAGS, out string tagsLink))
            {
                IAsyncCollection<ISerTag> tags = new SerAsyncCollection<ISerTag, SerTags, SerTag>(Client, tagsLink);
                await tags.LoadAsync();
                return tags;
            }

            return null;
        }

        /// <summary>
        /// Fetches the tag collection with count set to zero; every caller here uses the result
        /// only for its permission flags and add operations, not for its items. Returns null when
        /// the tags link is missing or the request throws, and the exception is logged at debug
        /// level.
        /// </summary>
        private async Task<SerTags> GetSerTagsLinksOnlyAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.TAGS, out string tagsLink))
                {
                    Dictionary<string, string> queryParameters = new Dictionary<string, string>();
                    queryParameters.Add("count", "0");

                    return await Client.GetSerenityResourceAsync<SerTags>(
                        tagsLink,
                        queryParameters
                    );
                }
            }
            catch (Exception exception)
            {
                Log.DebugException("Failed to retrieve SerTags.", exception);
            }

            return null;
        }

        /// <summary>
        /// Picks the public or private add operation by isPublic. It throws a plain Exception when
        /// the collection could not be fetched, so a missing link and a failed request look the
        /// same to callers.
        /// </summary>
        public async Task AddNewTag(string name, bool isPublic, IList<ISerDataSource> relatedDataSources)
        {
            SerTags serTags = await GetSerTagsLinksOnlyAsync();
            if (serTags != null)
            {
                if (isPublic)
                {
                    await serTags.AddPublicTag(name, relatedDataSources);
                }
                else
                {
                    await serTags.AddPrivateTag(name, relatedDataSources);
                }
            }
            else
            {
                throw new Exception("Error retrieving SerTags object.");
            }
        }

        /// <summary>
        /// Same flow as AddNewTag, for folder tags; a null parentId is passed to AddFolderTag
        /// unchanged.
        /// </summary>
        public async Task AddNewFolderTag(string name, string parentId = null)
        {
            SerTags serTags = await GetSerTagsLinksOnlyAsync();
            if (serTags != null)
            {
                await serTags.AddFolderTag(name, parentId);
            }
            else
            {
                throw new Exception("Error retrieving SerTags object.");
            }
        }

        /// <summary>
        /// Returns the cached flag when present. Otherwise it fetches SerTags once and stores its
        /// flag, or stores false when the fetch returned null. Because false is cached too, one
        /// failed fetch keeps this instance reporting false.
        /// </summary>
        public async Task<bool> HasAddPrivateTagPermission()
        {
            if (!_hasAddPrivateTagPermission.HasValue)
            {
                SerTags serTags = await GetSerTagsLinksOnlyAsync();

                if (serTags != null)
                {
                    _hasAddPrivateTagPermission = serTags.HasAddPrivateTagPermission;
                }
                else
                {
                    _hasAddPrivateTagPermission = false;
                }
            }

            return _hasAddPrivateTagPermission.Value;
        }

        /// <summary>
        /// Same fetch-once cache as HasAddPrivateTagPermission, backed by
        /// _hasAddPublicTagPermission.
        /// </summary>
        public async Task<bool> HasAddPublicTagPermission()
        {
            if (!_hasAddPublicTagPermission.HasValue)
            {
                SerTags serTags = await GetSerTagsLinksOnlyAsync();

                if (serTags != null)
                {
                    _hasAddPublicTagPermission = serTags.HasAddPublicTagPermission;
                }
                else
                {
                    _hasAddPublicTagPermission = false;
                }
            }

            return _hasAddPublicTagPermission.Value;
        }

        /// <summary>
        /// Same fetch-once cache as HasAddPrivateTagPermission, backed by
        /// _hasAddFolderTagPermission.
        /// </summary>
        public async Task<bool> HasAddFolderTagPermission()
        {
            if (!_hasAddFolderTagPermission.HasValue)
            {
                SerTags serTags = await GetSerTagsLinksOnlyAsync();

                if (serTags != null)
                {
                    _hasAddFolderTagPermission = serTags.HasAddFolderTagPermission;
                }
                else
                {
                    _hasAddFolderTagPermission = false;
                }
            }

            return _hasAddFolderTagPermission.Value;
        }

        /// <summary>
        /// Exact, case-sensitive match on "LOCAL", so a domain of "Local" gives false here even
        /// though FriendlyName treats it as local.
        /// </summary>
        public bool IsDomainLocal => !string.IsNullOrEmpty(Domain) && Domain.Equals("LOCAL");

        /// <summary>
        /// Always false for this type, whatever roles the user has.
        /// </summary>
        public bool IsLocalAdmin => false;

        public bool IsRestrictedUser
        {
            get
            {
                return Constants.RestrictedUsers.Contains(Name);
            }
        }

        /// <summary>
        /// Built from the embedded roles resource already present in the JSON, with no server call.
        /// It yields a new empty list when Embedded is null, the key is missing, or the entry is
        /// not SerRoles. Each read creates a fresh list, so changes made to it are not kept.
        /// </summary>
        public List<ISerRole> Roles
        {
            get
            {
                if (Embedded != null)
                {
                    if (Embedded.TryGetValue(LinkKeys.ROLES, out SerResourceBase resource))
                    {
                        if (resource is SerRoles serRoles)
                        {
                            return serRoles.Items.Cast<ISerRole>().ToList();
                        }
                    }
                }

                return new List<ISerRole>();
            }
        }

        /// <summary>
        /// True when any embedded role reports IsAdministrator; an empty role list gives false.
        /// </summary>
        public bool HasAdministratorRole
        {
            get
            {
                var roles = Roles;
                if (roles == null)
                {
                    return false;
                }

                return roles.Any(role => role.IsAdministrator);
            }
        }

        public async Task<bool> HasAdminPermissionAsync()
        {
            return await HasPermissionAsync(Interfaces.PermissionId.Internal_Admin);
        }

        /// <summary>
        /// Asks each embedded role in turn and stops at the first one that grants the permission;
        /// with no roles it returns false without awaiting anything.
        /// </summary>
        public async Task<bool> HasPermissionAsync(PermissionId permissionId)
        {
            foreach (ISerRole item in Roles)
            {
                if (await item.HasPermissionAsync(permissionId))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the embedded account resource. The value is null when Embedded is null or has no
        /// account entry, and an entry of another type makes the cast throw InvalidCastException.
        /// </summary>
        public ISerUserAccount UserAccount
        {
            get
            {
                SerResourceBase serResourceBase = null;
                Embedded?.TryGetValue(LinkKeys.ACCOUNT, out serResourceBase);
                return (SerUserAccount)serResourceBase;
            }
        }

        /// <summary>
        /// True only when the server sent the new-password link, which both ChangePassword
        /// overloads rely on.
        /// </summary>
        public bool CanChangePassword()
        {
            return Links != null && Links.ContainsKey(LinkKeys.NEW_PASSWORD);
        }

        /// <summary>
        /// Delete, edit and change-role permissions are inferred only from whether the server sent
        /// the matching link.
        /// </summary>
        public bool HasDeletePermission()
        {
            return GetLink(LinkKeys.DELETE).HasValue;
        }

        public bool HasEditPermission()
        {
            return GetLink(LinkKeys.EDIT).HasValue;
        }

        public bool HasChangeRolePermission()
        {
            return GetLink(LinkKeys.AUTH).HasValue;
        }

        /// <summary>
        /// Requires the new-password link and throws a plain Exception without it. The current
        /// password is compared locally with Client.Password before any request, and a mismatch
        /// throws an Unauthorized SerenityException. A 403 body is parsed as SerError so its code
        /// reaches the caller, while other failures carry only the status. Success passes the new
        /// password to Client.ClearAuthTokenAndSetPassword.
        /// </summary>
        public async Task ChangePassword(string currentPassword, string newPassword)
        {
            if (Links.TryGetValue(LinkKeys.NEW_PASSWORD, out string link))
            {
                if (!string.Equals(currentPassword, Client.Password))
                {
                    throw new SerenityException(System.Net.HttpStatusCode.Unauthorized, Exceptions.SerenityCode.Unauthenticated);
                }

                // change_password is always sent as false on this path.
                SerUserNewPasswordRequest newPasswordRequest = new SerUserNewPasswordRequest(newPassword, false);

                var response = await base.Client.PostSerenityResourceAsync(link, newPasswordRequest);

                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    {
                        var errorResponse = JsonConvert.DeserializeObject<SerError>(await response.Content.ReadAsStringAsync());
                        throw new SerenityException(response.StatusCode, errorResponse.Code);
                    }
                    else
                    {
                        throw new SerenityException(response.StatusCode);
                    }
                }
                else
                {
                    Client.ClearAuthTokenAndSetPassword(newPassword);
                }
            }
            else
            {
                throw new Exception($"Error: New Password Link: {LinkKeys.NEW_PASSWORD} was not found");
            }
        }

        /// <summary>
        /// Reports the outcome as a SerenityResponse instead of throwing. If the POST returns, the
        /// finally block overwrites the fields with its status and reason phrase, whether or not
        /// the call succeeded. If PostSerenityResourceAsync throws a SerenityException, response
        /// stays null and the exception's code, status and message are kept. Any other exception is
        /// only logged, and the default-constructed SerenityResponse is returned.
        /// </summary>
        public async Task<SerenityResponse> ChangePassword(string newPassword, bool changePassword)
        {
            SerUserNewPasswordRequest newPasswordRequest = new SerUserNewPasswordRequest(newPassword, changePassword);

            SerenityResponse serenityResponse = new SerenityResponse();
            HttpResponseMessage response = null;

            Option<SerenityResponse> result = await ActOnRequiredLinkAsync<SerenityResponse>(LinkKeys.NEW_PASSWORD, async link =>
            {
                try
                {
                    response = await Client.PostSerenityResourceAsync(link, newPasswordRequest);
                }
                catch (SerenityException sException)
                {
                    serenityResponse.Code = sException.Code;
                    serenityResponse.HttpCode = sException.HttpCode;
                    serenityResponse.Message = sException.Message;
                    serenityResponse.IsSuccess = false;
                }
                catch (Exception ex)
                {
                    Log.DebugException("Updating user password is failed.", ex);
                }
                finally
                {
                    if (response == null)
                    {
                        Log.Debug("Updating user password is failed." + "Response is null.");
                    }
                    else
                    {
                        serenityResponse.Code = SerenityCode.None;
                        serenityResponse.HttpCode = response.StatusCode;
                        serenityResponse.Message = response.ReasonPhrase;
                        serenityResponse.IsSuccess = response.IsSuccessStatusCode;
                    }
                }

                return serenityResponse;
            });

            // An Option from ActOnRequiredLinkAsync that holds no value becomes the type's default
            // here.
            return result.ValueOrDefault;

        }

        /// <summary>
        /// Returns null both when the data-objects link is missing and when the request throws; the
        /// exception is only logged at debug level.
        /// </summary>
        public async Task<ISerDataObjects> GetSerDataObjectsAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.DATA_OBJECTS, out string resourceLink))
                {
                    return await Client.GetSerenityResourceAsync<SerDataObjects>(resourceLink);
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Failed to retrieve all DataObjects.", e);
            }

            return null;
        }

        /// <summary>
        /// Delegates to SerDataObjects.GetSerDataObjectsAsync with the client type and create flag,
        /// keeping the same null-on-missing-link and null-on-error rules as the overload above.
        /// </summary>
        public async Task<ISerDataObjects> GetSerDataObjectsAsync(string clientType, bool create)
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.DATA_OBJECTS, out string resourceLink))
                {
                    return await SerDataObjects.GetSerDataObjectsAsync(Client, resourceLink, clientType, create);
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Failed to retrieve all DataObjects with the specified client_type.", e);
            }

            return null;
        }

        /// <summary>
        /// Unlike the Roles property, this fetches roles from the server. It returns null, not an
        /// empty list, when the link is missing, the response has no items, or the call throws.
        /// </summary>
        public async Task<IList<ISerRole>> GetRolesAsync()
        {
            try
            {
                if (Links.TryGetValue(LinkKeys.ROLES, out string rolesLink))
                {
                    SerRoles serRoles = await Client.GetSerenityResourceAsync<SerRoles>(rolesLink);
                    if (serRoles != null && serRoles.Items != null && serRoles.Items.Count > 0)
                    {
                        IList<ISerRole> roles = new List<ISerRole>();

                        // The foreach casts every item to SerRole, so an item of another type
                        // throws and ends in the catch below.
                        foreach (SerRole role in serRoles.Items)
                        {
                            // Each returned role is given this user's Client.
                            role.Client = Client;
                            roles.Add(role);
                        }

                        return roles;
                    }
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Unable to get all roles currently assigned to this user.", e);
            }

            return null;
        }

        /// <summary>
        /// Exact, case-sensitive comparison against Name or UPN: with Name "user1" and Domain
        /// "CORP", both "user1" and "user1@CORP" match, but "USER1" does not.
        /// </summary>
        public bool IsSameAs(string userRepresentation)
        {
            if (string.Equals(Name, userRepresentation)) return true;
            if (string.Equals(UPN, userRepresentation)) return true;
            return false;
        }

        /// <summary>
        /// Fetches the auth resource through the optional auth link; it returns null when the fetch
        /// throws, and the Option's default when the helper yields no value.
        /// </summary>
        public async Task<ISerUserAuth> GetUserAuthAsync()
        {
            var result = await ActOnOptionalLinkAsync<SerUserAuth>(LinkKeys.AUTH, async link =>
            {
                try
                {
                    return await Client.GetSerenityResourceAsync<SerUserAuth>(link);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Unable to retrieve user auth from server.", ex);
                }

                return null;
            });

            return result.ValueOrDefault;

        }

        /// <summary>
        /// Same pattern as GetUserAuthAsync, for the account link; unlike the UserAccount property,
        /// this makes a server request.
        /// </summary>
        public async Task<ISerUserAccount> GetUserAccountAsync()
        {
            var result = await ActOnOptionalLinkAsync<SerUserAccount>(LinkKeys.ACCOUNT, async link =>
            {
                try
                {
                    return await Client.GetSerenityResourceAsync<SerUserAccount>(link);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Unable to retrieve user account from server.", ex);
                }

                return null;
            });

            return result.ValueOrDefault;

        }

        /// <summary>
        /// After the base class handles the new Client, the embedded account, if there is one, is
        /// given the same Client so that requests made through it follow the change.
        /// </summary>
        protected override void ClientChanged()
        {
            base.ClientChanged();

            if (UserAccount != null)
            {
                ((SerUserAccount)UserAccount).Client = Client;
            }
        }

        /// <summary>
        /// Any exception, including one thrown while building the edit body, is returned as a
        /// failed SerenityResponse instead of propagating.
        /// </summary>
        public override async Task<SerenityResponse> SaveAsync()
        {
            try
            {
                var resource = GetEditResource();
                return await SaveAsyncCore(resource);
            }
            catch (Exception e)
            {
                return new SerenityResponse(false, e, null);
            }
        }

        /// <summary>
        /// Only profile fields are sent; Name, Domain, Id and PasswordExpiration are never part of
        /// the edit body.
        /// </summary>
        protected override object GetEditResource()
        {
            return new SerEditUserRequest(FirstName, LastName, EmployeeId, Email, Note, PhoneNumbers);
        }
    }
}
