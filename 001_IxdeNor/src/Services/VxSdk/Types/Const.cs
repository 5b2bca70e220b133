using System.Collections.Generic;

namespace IxdeNor.Services.VxSdk.Types
{
    public static class Const
    {
        /// <summary>
        /// Display name and situation type of each PelnoNix event; every type starts with "pelnonix/".
        /// </summary>
        public static readonly IEnumerable<KeyValuePair<string, string>> PelnoNixSituationTypes = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("Intrusion", "pelnonix/intrusion"),
            new KeyValuePair<string, string>("Loitering", "pelnonix/loitering"),
            new KeyValuePair<string, string>("Object Detected", "pelnonix/object_detected"),
        };

        /// <summary>
        /// Keys of the event properties that carry the camera and the box of a PelnoNix event.
        /// </summary>
        public const string DataSourceIdKey = "DataSourceId";
        public const string BoundingBoxKey = "BoundingBox";

        /// <summary>
        /// Severities run from 1 (most severe) to this value.
        /// </summary>
        public const int MaxSeverity = 10;
    }
}
