/*
 * Deserializes the "alarm_inputs" array. Alarms builds a new list on each read, empty when Items
 * is null, so changes to that list do not reach Items.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    internal class SerAlarmInputs
        : SerCollectionBase<SerAlarmInput>, ISerAlarmInputs
    {
        [JsonProperty(PropertyName = "alarm_inputs")]
        public override List<SerAlarmInput> Items { get; set; }

        /// <inheritdoc />
        public IList<ISerAlarmInput> Alarms
        {
            get
            {
                return (Items ?? new List<SerAlarmInput>()).Cast<ISerAlarmInput>().ToList();
            }
        }
    }
}
