/*
 * Builds a rule edit body by copying the name, enabled flag, timetable ids, triggers and responses
 * from a SerRule.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditRuleRequest
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        [JsonProperty(PropertyName = "timetable_ids")]
        public List<string> TimeTableIds { get; set; }

        [JsonProperty(PropertyName = "triggers")]
        public List<ISerRuleTrigger> Triggers { get; set; }

        /// <summary>
        /// The elements are typed as the resource base, so Json.NET writes each response by its
        /// runtime type's JSON properties.
        /// </summary>
        [JsonProperty(PropertyName = "responses")]
        public List<SerResourceBase> Responses { get; set; }

        /// <summary>
        /// Reads every value from the given rule, so a null rule throws NullReferenceException.
        /// </summary>
        public SerEditRuleRequest(SerRule Rule)
        {
            Name = Rule.Name;
            Enabled = Rule.Enabled;
            Responses = Rule.Responses;
            TimeTableIds = Rule.TimeTableIds;
            Triggers = Rule.Triggers;
        }
    }
}
