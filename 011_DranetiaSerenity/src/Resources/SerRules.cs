/*
 * Wraps the server's list of rules. It deserializes them from the "rules" JSON field, exposes them
 * through the interface, and creates new rules by posting to the add-rule link and then reading
 * the created rule back from the Location header. The same add-rule entry in Links serves as the
 * permission check, so HasAddRulePermission and CreateNewRule rely on the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A collection of rules.
    /// </summary>
    internal class SerRules : SerCollectionBase<SerRule>, ISerRules
    {
        internal static class LinkKeys
        {
            public const string ADD_RULE = "/dranetia/rel/add_rule";
            public const string DELETE_RULE = "/dranetia/rel/delete";
        }

        [JsonProperty(PropertyName = "rules")]
        public override List<SerRule> Items { get; set; }

        /// <summary>
        /// Builds a new list on every read, so adding to it does not change Items; a null Items
        /// gives an empty list.
        /// </summary>
        public IList<ISerRule> Rules => (Items ?? new List<SerRule>()).Cast<ISerRule>().ToList();

        public ISerNewRule GetSerNewRule()
        {
            return new SerNewRule();
        }

        public async Task<string> CreateNewRule(ISerNewRule rule)
        {
            // Stays empty unless the POST succeeds, a Location header is present and the read-back
            // yields a rule with an id. The link helper's own result is ignored, so this variable
            // is the only outcome.
            var newRuleId = string.Empty;

            await ActOnOptionalLinkAsync(LinkKeys.ADD_RULE, async (link) =>
            {
                bool success = false;
                try
                {
                    var response = await Client.PostSerenityResourceAsync(link, rule, true, null, autoCorrectContent: true);
                    success = response.IsSuccessStatusCode;
                    if (success)
                    {
                        var locationHeaderValue = response.Headers?.Location?.ToString() ?? string.Empty;
                        if (!string.IsNullOrEmpty(locationHeaderValue))
                        {
                            var newRule =
                                await Client.GetSerenityResourceAsync<SerRule>(locationHeaderValue);
                            newRuleId = newRule?.Id ?? string.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to create a new rule.", ex);
                }

                return success;
            });

            return newRuleId;
        }

        public bool HasAddRulePermission
        {
            get => HasPermission(LinkKeys.ADD_RULE);
        }

        /// <summary>
        /// A permission counts as granted only when its link key is present; a null Links gives
        /// false.
        /// </summary>
        private bool HasPermission(string permission)
        {
            if (Links != null && Links.ContainsKey(permission))
            {
                return true;
            }

            return false;
        }
    }
}
