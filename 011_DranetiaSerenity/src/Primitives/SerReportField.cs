using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Primitives
{
    /// <summary>
    /// A resource from the server for the attribute 'reportable_fields'
    /// </summary>
    public class SerReportField
    {
        /// <summary>
        /// Indicates whether the field is enabled in the result set
        /// </summary>
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// The field's server-side name.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Fields can nest, and each subfield has the same shape as its parent.
        /// </summary>
        [JsonProperty("subfields")]
        public IList<SerReportField> SubFields { get; set; }

        /// <summary>
        /// A field type that can be included in the result set
        /// </summary>
        [JsonProperty("type")]
        public SerReportFieldType ReportFieldType { get; set; }

        /// <summary>
        /// The name and subfields are left out of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}; Enabled={1}", ReportFieldType, Enabled);
        }
    }
}
