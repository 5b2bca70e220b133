/*
 * Wraps the privileges read from the "privileges" key and lets a caller add a privilege when the
 * add-privilege link is present. AddPrivilege turns both HTTP replies and thrown errors into a
 * SerenityResponse.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    class SerPrivileges : SerCollectionBase<SerPrivilege>, ISerPrivileges
    {
        internal static class LinkKeys
        {
            public const string ADD_PRIVILEGE = "/dranetia/rel/add_privilege";
        }

        [JsonProperty(PropertyName = "privileges")]
        public override List<SerPrivilege> Items { get; set; }

        /// <summary>
        /// Never null: an absent Items yields an empty list, and each read builds a new one.
        /// </summary>
        public IList<ISerPrivilege> Privileges => Items?.ToList<ISerPrivilege>() ?? new List<ISerPrivilege>();

        /// <summary>
        /// Permission is inferred purely from whether the server supplied the add-privilege link.
        /// </summary>
        public bool HasAddPrivilegePermission => GetLink(LinkKeys.ADD_PRIVILEGE).HasValue;
        public async Task<SerenityResponse> AddPrivilege(ISerNewPrivilege privilege)
        {
            SerenityResponse serenityResponse = new SerenityResponse();
            HttpResponseMessage response = null;
            return (await ActOnOptionalLinkAsync(LinkKeys.ADD_PRIVILEGE, async link =>
            {
                try
                {
                    // A throw here leaves response null, so the finally block only logs and keeps
                    // whatever the catch recorded.
                    response =
                        await Client.PostSerenityResourceAsync(link, privilege);
                }
                catch (SerenityException e)
                {
                    serenityResponse.Code = e.Code;
                    serenityResponse.HttpCode = e.HttpCode;
                    serenityResponse.Message = e.Message;
                    serenityResponse.IsSuccess = false;
                }
                catch (System.Exception e)
                {
                    // Other errors are only logged, and the returned response keeps its
                    // default-constructed values.
                    Log.DebugException("Add privilege failed.", e);
                }
                finally
                {
                    if (response == null)
                    {
                        Log.Debug("Add privilege failed.Response is null.");
                    }
                    else
                    {
                        // With a reply in hand, success follows the HTTP status: a 2xx code gives
                        // IsSuccess true, anything else false, with the reason phrase as the
                        // message.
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
