/*
 * Collection of members read from a "members" JSON array, with operations that use the
 * collection's links. CreateNewMember posts a new member to the add-member link, follows the
 * Location header of a successful reply to fetch the created member, and returns its ID.
 * ValidateMemberAdministratorCredentials posts credentials to the validate link and reads a
 * boolean from the JSON reply. HasAddMemberPermission treats the mere presence of the add-member
 * link as the permission.
 */
namespace Dranetia.Serenity.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;

    using Functional.Option;

    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Transport;
    using Dranetia.Serenity.Resources.Requests;
    using Dranetia.Serenity.Utils;

    using Newtonsoft.Json;

    /// <summary>
    /// An implementation of ISerMembers for Newtonsoft.Json library
    /// </summary>
    internal class SerMembers : SerCollectionBase<SerMember>, ISerMembers
    {
        // Declared to change the JsonPropertyAttributes
        [JsonProperty(PropertyName = "members")]
        public override List<SerMember> Items { get; set; }

        #region ISerMembers
        /// <inheritdoc />
        public IList<ISerMember> Members => Items?.Cast<ISerMember>().ToList() ?? new List<ISerMember>();

        /// <summary>
        /// Returns an empty new-member object for callers to fill in and pass to CreateNewMember.
        /// </summary>
        public ISerNewMember GetSerNewMember()
        {
            return new SerNewMember();
        }

        /// <summary>
        /// Create a new ISerMember on the Serenity Server
        /// </summary>
        /// <param name="member">ISerMember to add</param>
        /// <returns>The memberId of the new Member</returns>
        public async Task<string> CreateNewMember(ISerNewMember member)
        {
            // Stays empty unless creation succeeds and the follow-up fetch yields a member.
            // Callers therefore get an empty string for a missing link, a failed post, an absent
            // Location header or a caught exception.
            string newMemberId = string.Empty;

            // The bool the lambda returns is not used here; the ID comes back through the captured
            // newMemberId instead.
            await
                this.ActOnOptionalLinkAsync<bool>(
                    LinkKeys.ADD_MEMBER,
                    async (string link) =>
                        {
                            bool success = false;
                            try
                            {
                                HttpResponseMessage msg = await this.Client.PostSerenityResourceAsync(link, member);

                                success = msg.IsSuccessStatusCode;
                                if (success)
                                {
                                    // The new member's address is taken from the Location header.
                                    // Without one, the member cannot be fetched and the ID stays
                                    // empty.
                                    string newMemberLink = msg.Headers?.Location?.ToString() ?? string.Empty;
                                    if (!string.IsNullOrEmpty(newMemberLink))
                                    {
                                        SerMember newMember =
                                            await this.Client.GetSerenityResourceAsync<SerMember>(newMemberLink);
                                        newMemberId = newMember?.ID ?? string.Empty;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions from either request are logged and swallowed, so
                                // success keeps the value it already had: false if the post threw,
                                // true if only the follow-up fetch threw.
                                Log.DebugException("Failed to create a new member.", ex);
                            }

                            return success;
                        });

            return newMemberId;
        }

        public bool HasAddMemberPermission => this.HasPermission(LinkKeys.ADD_MEMBER);

        /// <summary>
        /// Permission is inferred from whether the server included a link under that relation key.
        /// A null Links map means no permission.
        /// </summary>
        private bool HasPermission(string permission)
        {
            if (this.Links != null && this.Links.ContainsKey(permission))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes a Member Name and Password and tests to see if the member is valid and is an Administrator
        /// </summary>
        /// <returns>A boolean indicating whether or not the Member Administrator credentials are valid</returns>
        public async Task<bool> ValidateMemberAdministratorCredentials(
            string username,
            string password,
            string host,
            int port)
        {
            // Maps the parameters onto the credential fields that are posted below.
            SerMemberValidationCredentials memberValidationCredentials = new SerMemberValidationCredentials
                                                                  {
                                                                      Host = host,
                                                                      Port = port,
                                                                      UserName = username,
                                                                      Password = password
                                                                  };

            // Unlike creation, this goes through the required-link path. ValueOrDefault unwraps
            // the boolean the lambda produces.
            return (await this.ActOnRequiredLinkAsync<bool>(
                        LinkKeys.VALIDATE_MEMBER,
                        async (string link) =>
                            {
                                HttpResponseMessage responseMessage = await this.Client
                                                       .PostSerenityResourceAsync(
                                                           link,
                                                           memberValidationCredentials,
                                                           false,
                                                           ResponseType.JSON);
                                // On success the reply body is parsed as a boolean resource, and
                                // its Data.Value is the answer, so a success status can still
                                // return false.
                                if (responseMessage.IsSuccessStatusCode)
                                {
                                    return (await this.Client.ParseResponse<SerResourceBoolean>(responseMessage))
                                        .Data.Value;
                                }
                                else
                                {
                                    Log.Debug("ERROR! Unable to test the Member credentials. " + responseMessage?.IsSuccessStatusCode);
                                    // IsSuccessStatusCode is false in this branch, so a
                                    // non-success status yields false.
                                    return responseMessage.IsSuccessStatusCode;
                                }
                            })).ValueOrDefault;
        }
        #endregion

        /// <summary>
        /// Relation keys for the server-provided links this collection acts on.
        /// </summary>
        internal static class LinkKeys
        {
            public const string ADD_MEMBER = "/dranetia/rel/add_member";

            public const string VALIDATE_MEMBER = "/dranetia/rel/validate";
        }
    }
}
