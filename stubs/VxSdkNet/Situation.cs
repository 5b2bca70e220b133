// Stand-in for the video server SDK VxSdkNet (not served): a situation (event type) of the
// in-memory server; its severity and ack rule are given to the events injected for it.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VxSdkNet
{
    public class Situation
    {
        [JsonProperty] public string Type { get; internal set; }
        /// <summary>Seconds until an event is acknowledged by itself; -1 never.</summary>
        [JsonProperty] public int AutoAcknowledge { get; internal set; }

        [JsonProperty] internal int Severity { get; set; }
        [JsonProperty] internal bool IsAckNeeded { get; set; }

        internal bool Matches(Filters.Value key, string value)
        {
            switch (key)
            {
                case Filters.Value.SituationType:
                    return Type == value;
                default:
                    throw new System.NotSupportedException($"Situations are not filtered by {key}");
            }
        }
    }

    public class NewSituation
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public int Severity { get; set; }
        public bool IsAckNeeded { get; set; }
        public int AutoAcknowledge { get; set; }
        public int AudibleLoopDelay { get; set; }
        public int AudiblePlayCount { get; set; }
        public bool ShouldAudiblyNotify { get; set; }
        public bool ShouldExpandBanner { get; set; }
        public bool ShouldLog { get; set; }
        public bool ShouldNotify { get; set; }
        public bool ShouldPopupBanner { get; set; }
        public List<int> SnoozeIntervals { get; set; }
        public string SourceDeviceId { get; set; }
    }
}
