using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions;
using System.Collections.Generic;

namespace Dranetia.Serenity.Primitives
{
    /// <summary>
    /// A filter to use for querying reports.
    /// </summary>
    public class SerReportFilter
    {
        /// <summary>
        /// A list of unique identifiers to filter a resource. Not required.
        /// </summary>
        /// <example>
        /// This property is used to filter a report by the IDs of a specified resource type. For example, the
        /// filter type of "DataSource" allows you to specify one or more data source IDs to use to filter a report.
        /// </example>
        [JsonProperty("filter_ids")]
        public IList<string> FilterIds { get; set; }

        /// <summary>
        /// The type of resource (e.g. "DataSource", "DataExport") to use when filtering a report.
        /// Required.
        /// </summary>
        [JsonProperty("type")]
        public string ResourceType { get; set; }

        /// <summary>
        /// Example: type "DataSource" with ids a and b prints "DataSource; FilterIds=a,b". A null
        /// list prints nothing after '='.
        /// </summary>
        public override string ToString()
        {
            return $"{ResourceType}; FilterIds={FilterIds?.ToDelimitedString(",")}";
        }
    }
}
