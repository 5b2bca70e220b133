using System;
using System.Threading.Tasks;

namespace IxdeNor.Services.VxSdk.Types
{
    /// <summary>
    /// An event of the video server as the panel shows it.
    /// </summary>
    public interface IVxEvent
    {
        string Id { get; }

        /// <summary>
        /// True while the event still waits for an acknowledgement (needed or silenced).
        /// </summary>
        bool AckRequired { get; }

        /// <summary>
        /// Time of the event (UTC).
        /// </summary>
        DateTime DateTime { get; }

        /// <summary>
        /// Severity as the server keeps it: 1 is the most severe.
        /// </summary>
        int Severity { get; }

        /// <summary>
        /// Severity the other way round: the higher, the more severe.
        /// </summary>
        int RealSeverity { get; }

        string DataSourceId { get; }

        /// <summary>
        /// Base64 of the JSON of an IxdeNor.Types.BoundingBox, or null.
        /// </summary>
        string BoundingBox64 { get; }

        /// <summary>
        /// Situation type of the event.
        /// </summary>
        string EventType { get; }

        /// <summary>
        /// Acknowledges the event on the server; true when the server took it.
        /// </summary>
        Task<bool> Ack();
    }
}
