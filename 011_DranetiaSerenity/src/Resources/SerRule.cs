using Newtonsoft.Json;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A single rule.
    /// </summary>
    internal class SerRule : ModifiableResource, ISerRule
    {

        /// <summary>
        /// Relation names looked up in the server's link table on this rule; the server decides
        /// which of these a given rule carries.
        /// </summary>
        internal static class LinkKeys
        {
            public const string TIMETABLES = "/dranetia/rel/timetables";
        }

        public SerRule()
        {
            // Left null rather than empty, so a rule built here sends no timetable ids until a
            // caller assigns the list.
            this.TimeTableIds = null;
            this.Triggers = new List<ISerRuleTrigger>();
        }


        /// <summary>
        /// The rule id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// The rule name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Whether the rule is enabled or disabled
        /// </summary>
        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// The display order of this item
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public int Number { get; set; }

        /// <summary>
        /// A list of IDs for the timetables associated with this rule.
        /// </summary>
        [JsonProperty(PropertyName = "timetable_ids")]
        public List<string> TimeTableIds { get; set; }

        /// <summary>
        /// A list of triggers associated with this rule.
        /// </summary>
        [JsonProperty(PropertyName = "triggers")]
        public List<ISerRuleTrigger> Triggers { get; set; }

        /// <summary>
        /// A list of actions associated with this rule.
        /// </summary>
        [JsonProperty(PropertyName = "responses")]
        public List<SerResourceBase> Responses { get; set; } = new List<SerResourceBase>();

        /// <summary>
        /// Returns null, not an empty list, when the rule has no timetables link, the server
        /// returns no items, or the request throws; callers must check for null.
        /// </summary>
        public async Task<List<ISerTimeTable>> GetTimeTablesAsync()
        {
            try
            {
                string timeTablesLink;
                if (this.Links.TryGetValue(LinkKeys.TIMETABLES, out timeTablesLink))
                {
                    // The returned items carry no client, so each one is given this rule's client
                    // before it is handed out, or later saves and fetches on it would have none.
                    var timeTables = await this.Client.GetSerenityResourceAsync<SerTimeTables>(timeTablesLink);

                    if (timeTables != null && timeTables.Items != null && timeTables.Items.Count > 0)
                    {
                        var result = new List<ISerTimeTable>();
                        foreach (var timeTable in timeTables.Items)
                        {
                            timeTable.Client = this.Client;
                            result.Add(timeTable);
                        }

                        return result;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only logged at debug level and fall through to the null result.
                Log.DebugException("Unable to get time tables currently associated with this rule.", e);

            }


            return null; 

        }

        /// <summary>
        /// Saves the resource to the system.
        /// </summary>
        /// <returns></returns>
        public override async Task<SerenityResponse> SaveAsync()
        {
            try
            {
                // Saves through a rule-specific request built from this object rather than
                // serializing the rule itself.
                SerEditRuleRequest request = new SerEditRuleRequest(this);

                return await this.SaveAsyncCore(request);
            }
            catch (Exception ex)
            {
                // Exceptions come back as a failed response instead of being thrown to the caller.
                return new SerenityResponse(false, ex, null);
            }
        }

        /// <summary>
        /// The refs are copied into a new trigger, so later changes to the passed list do not reach
        /// it.
        /// </summary>
        public ISerRuleTrigger GetNewSerRuleTrigger(string situationType, List<SerResourceRef> resourceRefs)
        {
            return new SerRuleTrigger(situationType, resourceRefs);
        }
    }
}
