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
            // Type tag for this resource. Load type and percent have no setters, so Json.NET fills
            // them only if the base class or serializer settings allow non-public setting.
            Type = "Diagnostic.Load";
        }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "type")]
        public LoadType LoadType { get; }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "percent")]
        public int Percent { get; }
    }
}
