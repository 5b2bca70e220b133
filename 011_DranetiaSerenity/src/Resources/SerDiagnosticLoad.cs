using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    /// <inheritdoc />
    public class SerDiagnosticLoad
        : SerResourceBase, ISerDiagnosticLoad
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public SerDiagnosticLoad()
        {
            // Type tag for this resource. Load type and percent have private setters, which Json.NET
            // uses through their JsonProperty attributes.
            Type = "Diagnostic.Load";
        }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "type")]
        public LoadType LoadType { get; private set; }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "percent")]
        public int Percent { get; private set; }
    }
}
