using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Rule response that runs the given script text.
    /// </summary>
    public class SerRuleResponseCustomScript : SerResourceBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SerRuleResponseCustomScript"/> class.
        /// </summary>
        public SerRuleResponseCustomScript()
        {
            // This type tag selects the custom-script response on the server.
            Type = "Rule.Response.CustomScript";
        }

        [JsonProperty(PropertyName = "script")]
        public string Script { get; set; }
    }
};
