using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A single rule trigger.
    /// </summary>
    internal class SerRuleTrigger : SerResourceBase, ISerRuleTrigger
    {
        private const string RuleTriggerType = "Rule.Trigger";

        /// <summary>
        /// Every trigger is typed so the server accepts it as a rule trigger, even when built by
        /// deserialization.
        /// </summary>
        public SerRuleTrigger()
        {
            Type = RuleTriggerType;
            SituationType = string.Empty;
            ResourceRefs = new List<SerResourceRef>();
        }

        /// <summary>
        /// Throws if resourceRefs is null; an empty list gives a trigger with no source refs.
        /// </summary>
        public SerRuleTrigger(string situationType, List<SerResourceRef> resourceRefs)
            : this()
        {
            SituationType = situationType;
            foreach (var refItem in resourceRefs)
            {
                // Only id and type are copied into new refs, so the trigger does not share ref
                // objects with the caller.
                this.ResourceRefs.Add(new SerResourceRef(refItem.Id, refItem.Type));
            }

        }
        /// <summary>
        /// The type of situation that triggers this rule 
        /// </summary>
        [JsonProperty(PropertyName = "situation_type")]
        public string SituationType { get; set; }

        /// <summary>
        /// A collection of resource refs for this trigger
        /// </summary>
        [JsonProperty(PropertyName = "source_refs")]
        public List<SerResourceRef> ResourceRefs { get; set; }


    }
}
