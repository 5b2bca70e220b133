using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// The Diagnostic SerResource.
    /// </summary>
    class SerDiagnostic : SerResourceBase, ISerDiagnostic
    {
        /// <summary>
        /// The type tag is set here because the diagnostic is read and re-serialized as a typed
        /// resource.
        /// </summary>
        public SerDiagnostic ()
        {
            Type = "Diagnostic";
        }

        /// <summary>
        /// The retention period for the diagnostic.
        /// </summary>
        [JsonProperty(PropertyName = "retention")]
        public SerDiagnosticRetention DiagnosticRetention { get; set; }

        /// <summary>
        /// A list of the last reported Diagnostic loads.
        /// </summary>
        [JsonProperty(PropertyName = "load")]
        public IList<SerDiagnosticLoad> DiagnosticLoad { get; set; }
    }
}
