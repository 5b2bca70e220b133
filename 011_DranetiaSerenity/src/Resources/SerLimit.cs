/*
 * Describes one field's limit as read from JSON: the field name, a type tag, a default value,
 * lower and upper bounds, and the allowed options.
 */
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    public class SerLimit : ISerLimit
    {
        [Newtonsoft.Json.JsonProperty("field_name")]
        public string FieldName { get; set; }

        [Newtonsoft.Json.JsonProperty("_type")]
        public string Type { get; set; }

        /// <summary>
        /// DefaultValue, Min, Max and Options are typed as object, so callers must check or convert
        /// whatever runtime type the JSON value produced.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("default_value")]
        public object DefaultValue { get; set; }

        [Newtonsoft.Json.JsonProperty("min")]
        public object Min { get; set; }

        [Newtonsoft.Json.JsonProperty("max")]
        public object Max { get; set; }

        [Newtonsoft.Json.JsonProperty("options")]
        public object[] Options { get; set; }
    }
}
