/*
 * Represents one role and answers permission questions about it in two ways. The synchronous
 * Has...Permission flags only test whether a link key is present, while Users, Privileges and
 * IsRoleRemovable read the Embedded dictionary without any request. The async methods follow the
 * privileges link through Client, each with its own query parameters. They log failures at debug
 * level and return null or an empty list instead of throwing. GetEditResource builds the edit body
 * from Name alone.
 */
using Functional.Option;
using GalaSoft.MvvmLight.Messaging;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static Dranetia.Serenity.Exceptions.SerenityException;

namespace Dranetia.Serenity.Resources
{
    class SerRole : ModifiableResource, ISerRole
    {
        internal static class LinkKeys
        {
            public const string EDIT = "edit";
            public const string DELETE = "/dranetia/rel/delete";
            public const string PRIVILEGES = "/dranetia/rel/privileges";
            public const string USERS = "/dranetia/rel/users";
        }

        public string Id { get; set; }

        public bool Internal { get; set; }

        public string Name { get; set; }

        public bool IsAdministrator
        {
            // Exact, case-sensitive name comparison that consults no privileges, so a role named
            // "Administrator" yields false.
            get { return Name == "administrator"; }
        }

        public async Task<bool> HasAdminPermissionAsync()
        {
            return await HasPermissionAsync(PermissionId.Internal_Admin);
        }


        public async Task<bool> HasPermissionAsync(PermissionId permissionID)
        {
            // Fetches privileges anew on every call. A missing link or failed fetch makes
            // GetSerPrivilegesAsync return null, which the null-conditional chain turns into false
            // instead of an exception.
            return (await GetSerPrivilegesAsync())?.Privileges?.FirstOrDefault(privilege => privilege.PermissionId.Equals(permissionID)) != null;
        }

        public bool HasGetPrivilegePermission
        {
            get { return GetLink(LinkKeys.PRIVILEGES).HasValue; }
        }

        public bool HasDeletePermission
        {
            get { return GetLink(LinkKeys.DELETE).HasValue; }
        }

        public bool HasEditPermission
        {
            get { return GetLink(LinkKeys.EDIT).HasValue; }
        }

        public IList<ISerUser> Users
        {
            get
            {
                SerResourceBase resource = null;
                // When Embedded is null the chain yields a null bool, which == true treats as
                // false. A value of another type under the users key also falls through to the
                // empty list.
                if (Embedded?.TryGetValue(LinkKeys.USERS, out resource) == true
                    && resource is SerUsers)
                {
                    return (resource as SerUsers).Items.Cast<ISerUser>().ToList();
                }
                else
                {
                    return new List<ISerUser>();
                }
            }
        }

        /// <summary>
        /// Gets the privileges.
        /// </summary>
        public IList<ISerPrivilege> Privileges
        {
            get
            {
                if (Embedded == null)
                {
                    return new List<ISerPrivilege>();
                }

                // The TryGetValue result is ignored. A missing key leaves privilege null, and the
                // as-cast plus ?? turn a missing, mistyped or item-less entry into an empty list.
                Embedded.TryGetValue(LinkKeys.PRIVILEGES, out SerResourceBase privilege);
                return (privilege as SerPrivileges)?.Items?.Cast<ISerPrivilege>().ToList() ?? new List<ISerPrivilege>();
            }
        }

        public bool IsRoleRemovable
        {
            get
            {
                if (HasDeletePermission)
                {
                    // Any one of these three permissions among the embedded privileges blocks
                    // removal, so a deletable role holding Usr_Roles returns false.
                    var blockingPrivilege = Privileges?.FirstOrDefault(privilege => privilege.PermissionId == PermissionId.Pin_Code ||
                    privilege.PermissionId == PermissionId.Usr_Accounts_Assignroles ||
                    privilege.PermissionId == PermissionId.Usr_Roles);
                    return blockingPrivilege == null;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets all the privileges assigned to the role.
        /// </summary>
        /// <returns>List of privileges</returns>
        public async Task<ISerPrivileges> GetSerPrivilegesAsync()
        {
            try
            {
                string privilegeLink;
                // A missing link leaves privilegeLink null and falls through to the null return,
                // the same result as a request that throws.
                Links.TryGetValue(LinkKeys.PRIVILEGES, out privilegeLink);
                if (privilegeLink != null)
                {
                    SerPrivileges privileges = await Client.GetSerenityResourceAsync<SerPrivileges>(privilegeLink);

                    if (privileges != null && privileges.Items != null)
                    {
                        foreach (var item in privileges.Items)
                        {
                            // Hands the role's Client to each deserialized privilege. If the
                            // response or its Items is null, this step is skipped and that value
                            // is still returned.
                            item.Client = Client;

                        }
                    }
                    return privileges;
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Unable to get all privileges assigned to this role", e);
            }

            return null;
        }

        public async Task<ISerPrivileges> GetPrivilegeLinksAsync()
        {

            // Sends count=0 on the privileges link. A missing link and a caught failure both come
            // back as null through ValueOrDefault.
            return (await this.ActOnOptionalLinkAsync(LinkKeys.PRIVILEGES, async link =>
            {
                try
                {
                    Dictionary<string, string> queryParameters = new Dictionary<string, string> { { "count", "0" } };
                    return await Client.GetSerenityResourceAsync<SerPrivileges>(link, queryParameters);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve roles from the server.", e);
                    return null;
                }
            })).ValueOrDefault;
        }


        public async Task<IList<ISerPrivilege>> GetSerPrivilegesWithResourceAsync()
        {
            try
            {
                string privilegeLink;
                Links.TryGetValue(LinkKeys.PRIVILEGES, out privilegeLink);
                if (privilegeLink != null)
                {
                    // The embed value is a JSON object keyed by the resources and na_resources
                    // relations, each with empty options.
                    var queryParameters = new Dictionary<string, string> { { "embed", @"{""/dranetia/rel/resources"":{}, ""/dranetia/rel/na_resources"":{}}" } };

                    var privileges = await Client.GetSerenityResourceAsync<SerPrivileges>(privilegeLink, queryParameters);
                    // Returns null when the response or its Items is null, but an empty list when
                    // the link is absent or the call throws.
                    return privileges?.Items?.ToList<ISerPrivilege>();
                }
            }
            catch (Exception e)
            {

                Log.DebugException("Unable to get all privileges assigned to this role", e);
            }

            return new List<ISerPrivilege>();
        }

        public async Task<IList<ISerPrivilege>> GetSerPrivilegesWithResourceCountAsync()
        {
            try
            {
                string privilegeLink;
                if (GetLink(LinkKeys.PRIVILEGES).HasValue)
                {
                    privilegeLink = GetLink(LinkKeys.PRIVILEGES).Value;
                    // Same embed shape as GetSerPrivilegesWithResourceAsync, except each relation
                    // carries count "0" as its option.
                    var queryParameters = new Dictionary<string, string> { { "embed", @"{""/dranetia/rel/resources"":{""count"":""0""}, ""/dranetia/rel/na_resources"":{""count"":""0""}}" } };

                    var privileges = await Client.GetSerenityResourceAsync<SerPrivileges>(privilegeLink, queryParameters);
                    return privileges?.Items?.ToList<ISerPrivilege>();
                }
            }
            catch (Exception e)
            {

                Log.DebugException("Unable to get all privileges assigned to this role", e);
            }

            return new List<ISerPrivilege>();
        }

        /// <summary>
        /// The edit request carries only Name, so Id and Internal are not sent.
        /// </summary>
        protected override object GetEditResource() => new SerEditRoleRequest(Name);
    }
}
