using System;
using System.Collections.Generic;
using System.Linq;

namespace VelbeVio
{
    /// <summary>
    /// A situation that a trigger adds to Vx when Vx lacks it. SourceDeviceId "USE_INTEGRATION_ID"
    /// stands for the integration's own device; SnoozeIntervals lists seconds, e.g. "30,60,300".
    /// </summary>
    public class CustomSituation
    {
        public string SituationType { get; set; }
        public string SourceDeviceId { get; set; }
        public string Name { get; set; }
        public string SnoozeIntervals { get; set; }
        public bool AckNeeded { get; set; }
        public bool Audible { get; set; }
        public bool DisplayBanner { get; set; }
        public bool ExpandBanner { get; set; }
        public bool Log { get; set; }
        public bool Notify { get; set; }
        public int AutoAcknowledge { get; set; }
        public int Severity { get; set; }

        public List<int> GetSnoozeIntervals()
        {
            return SnoozeIntervals.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }
    }
}
