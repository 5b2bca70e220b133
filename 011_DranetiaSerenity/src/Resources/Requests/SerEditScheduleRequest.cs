using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    /// <summary>
    /// This class allows to change AllDataSources and Name properties of the schedule containing
    /// inside.
    /// </summary>
    public class SerEditScheduleRequest : SerResourceBase
    {
        /// <summary>
        /// Creates a Schedule Request to change name, all data sources properties for the schedule.
        /// </summary>
        /// <param name="name">
        /// Name of the schedule
        /// </param>
        /// <param name="allDataSources">
        /// When set to true, all data sources at the VMS system would be assigned to this schedule and
        ///  any other data sources would not be able to be assigned to a schedule.
        /// </param>
        public SerEditScheduleRequest(string name, bool allDataSources)
        {
            // Both values are fixed at construction because the setters are private.
            Name = name;
            AllDataSources = allDataSources;
        }

        /// <summary>
        /// Name of the schedule.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }


        /// <summary>
        /// When set to true, all data sources at the VMS system would be assigned to this schedule and
        /// any other data sources would not be able to be assigned to a schedule.
        /// </summary>
        [JsonProperty(PropertyName = "all_data_sources")]
        public bool AllDataSources { get; private set; }
    }
}
