/*
 * Holds a collection of roles deserialized from the "roles" field and offers two operations driven
 * by links. GetPermissionSchemaAsync follows an optional link and returns null when the link is
 * absent or the fetch fails. AddRole posts a new role to the add-role link. It folds either a
 * SerenityException or the HTTP response into one SerenityResponse.
 */
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static Dranetia.Serenity.Exceptions.SerenityException;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    class SerRoles : SerCollectionBase<SerRole>, ISerRoles
    {
        internal static class LinkKeys
        {
            public const string PERMISSION_SCHEMA_LINK = "/dranetia/rel/permission_schema";

            public const string ADD_ROLE_LINK = "/dranetia/rel/add_role";
        }

        /// <summary>
        /// Gets a list of roles contained in this roles resource.
        /// Items is deserialized from the "roles" item field.
        /// </summary>
        [JsonProperty(PropertyName ="roles")]
        public override List<SerRole> Items { get; set; }
        /// <summary>
        /// Has Add Role Permisson if Add_Role link is available.
        /// </summary>
        public bool HasAddRolePermission { get { return GetLink(LinkKeys.ADD_ROLE_LINK).HasValue; } }

        /// <summary>
        /// Gets the permission schema. Returns null if it was unable to be retrieved.
        /// </summary>
        /// <returns>The permission schema.</returns>
        public async Task<ISerPermissionSchema> GetPermissionSchemaAsync()
        {
            // Failures are caught inside the callback. The caller therefore sees null for both a
            // missing link and a failed request, never an exception from the fetch.
            return (await this.ActOnOptionalLinkAsync(LinkKeys.PERMISSION_SCHEMA_LINK, async link =>
            {
                try
                {
                    return await Client.GetSerenityResourceAsync<SerPermissionSchema>(link);
                }
                catch(Exception e)
                {
                    Log.DebugException("Failed to get the permission schema", e);
                    return null;
                }
            })).ValueOrDefault;

        }

        /// <summary>
        /// Creates a New Role.
        /// </summary>
        /// <param name="newRole">The New Role object to be created.</param>
        /// <returns>The outcome of the request.</returns>
        public async Task<SerenityResponse> AddRole(ISerNewRole newRole)
        {
            // Declared outside the callback so that both catch blocks and the finally block write
            // to the one object that gets returned.
            SerenityResponse serenityResponse = new SerenityResponse();
            // Stays null unless the post returns. The finally block uses this to tell a received
            // reply from a failure.
            HttpResponseMessage response = null;
            return (await this.ActOnRequiredLinkAsync(LinkKeys.ADD_ROLE_LINK, async link =>
            {
                try
                {
                    response = await Client.PostSerenityResourceAsync<ISerNewRole>(link, newRole);
                }
                catch (SerenityException e)
                {
                    // Copies the server's error details. The finally block then finds response
                    // null and only logs, so these values reach the caller.
                    serenityResponse.Code = e.Code;
                    serenityResponse.HttpCode = e.HttpCode;
                    serenityResponse.Message = e.Message;
                    serenityResponse.IsSuccess = false;
                }
                catch (Exception e)
                {
                    // Any other exception is only logged, leaving serenityResponse as its default
                    // constructor made it.
                    Log.DebugException("Role Creation failed.", e);
                }
                finally
                {
                    if (response == null)
                    {
                        Log.Debug("Role creation failed.Response is null.");
                    }
                    else
                    {
                        // A received response overwrites every field. For example, a 201 reply
                        // gives HttpCode Created, Code None and IsSuccess true, and a non-success
                        // status that is returned rather than thrown gives IsSuccess false.
                        serenityResponse.Code = SerenityCode.None;
                        serenityResponse.HttpCode = response.StatusCode;
                        serenityResponse.Message = response.ReasonPhrase;
                        serenityResponse.IsSuccess = response.IsSuccessStatusCode;
                    }
                }
                return serenityResponse;
            })).ValueOrDefault;
        }
    }
}
