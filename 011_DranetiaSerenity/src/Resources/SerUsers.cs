/*
 * Represents a collection of users returned by the Serenity API, where the presence of the
 * add-user relation link decides whether a new user may be created. AddUser posts the new user to
 * that link and reads the created user through the Location header to copy its Id back into the
 * request object. It reports the outcome as a SerenityResponse instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Functional.Option;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerUsers : SerCollectionBase<SerUser>, ISerUsers
    {
        internal static class LinkKeys
        {
            public const string ADD_USER_LINK = "/dranetia/rel/add_user";
        }

        /// <summary>
        /// Private alias so the members below can use the key without the LinkKeys prefix.
        /// </summary>
        private const string ADD_USER_LINK = LinkKeys.ADD_USER_LINK;

        [JsonProperty(PropertyName = "users")]
        public override List<SerUser> Items { get; set; }

        /// <summary>
        /// Null when the server sent no add-user link.
        /// </summary>
        public string AddUserLink
        {
            get
            {
                if (!Links.ContainsKey(ADD_USER_LINK))
                {
                    return null;
                }

                return Links[ADD_USER_LINK];
            }
        }

        /// <summary>
        /// Permission is inferred only from whether the add-user link is present.
        /// </summary>
        public bool HasAddUserPermission => HasPermission(ADD_USER_LINK);

        bool HasPermission(string permission)
        {
            if (Links != null && Links.ContainsKey(permission))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// After a successful POST, the created user's Id is copied into newUser only when a
        /// Location header is present; otherwise NewUserId is left unchanged. Because response is
        /// assigned before the follow-up GET, a SerenityException from that GET is recorded in the
        /// catch but then overwritten in finally by the POST's successful status.
        /// </summary>
        public async Task<SerenityResponse> AddUser(ISerNewUser newUser)
        {
            SerenityResponse serenityResponse = new SerenityResponse();
            HttpResponseMessage response = null;

            var result = await ActOnRequiredLinkAsync<SerenityResponse>(ADD_USER_LINK, async link =>
            {
                try
                {
                    response = await Client.PostSerenityResourceAsync(link, newUser);

                    if (response.IsSuccessStatusCode)
                    {
                        var responseLocation = response.Headers?.Location?.ToString() ?? string.Empty;
                        if (!string.IsNullOrEmpty(responseLocation))
                        {
                            var resource = await Client.GetSerenityResourceAsync<SerUser>(responseLocation);
                            newUser.NewUserId = resource.Id;
                        }
                    }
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
                    Log.DebugException("User Creation failed.", ex);
                }
                finally
                {
                    // A null response means the POST itself threw, so the values set in the catch,
                    // or the defaults, are returned unchanged.
                    if (response == null)
                    {
                        Log.Debug($"User creation failed.Response is null.");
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

            return result.ValueOrDefault;
        }
    }
}
