/*
 * Builds a data source edit body from a name, number, enabled flag and storage limits. All values
 * are fixed by the constructor, and the number, flag and limits are nullable value types.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditDataSourceRequest
    {
        public SerEditDataSourceRequest(string name, int? number, bool? enabled, int? retentionLimit, int? pruningThreshold)
        {
            Name = name;
            Number = number;
            // A null enabled flag stays null, like the limits, so the request does not switch the
            // data source on.
            Enabled = enabled;
            RetentionLimit = retentionLimit;
            PruningThreshold = pruningThreshold;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        /// <summary>
        /// Ignore drops "number" from the JSON when it is null, whatever the serializer settings;
        /// the other properties follow the serializer's own null handling.
        /// </summary>
        [JsonProperty(PropertyName = "number", NullValueHandling = NullValueHandling.Ignore)]
        public int? Number { get; private set; }

        [JsonProperty(PropertyName = "enabled")]
        public bool? Enabled { get; private set; }

        [JsonProperty(PropertyName = "retention_limit")]
        public int? RetentionLimit { get; private set; }

        [JsonProperty(PropertyName = "pruning_threshold")]
        public int? PruningThreshold { get; private set; }
    }
}
