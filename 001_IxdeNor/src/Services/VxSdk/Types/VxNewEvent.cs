using System;
using System.Collections.Generic;

namespace IxdeNor.Services.VxSdk.Types
{
    /// <summary>
    /// Event to inject; Properties is created empty and only filled in place.
    /// </summary>
    public class VxNewEvent
    {
        public string SituationType { get; set; }
        public string GeneratorDeviceId { get; set; }
        public string SourceDeviceId { get; set; }
        public List<KeyValuePair<string, string>> Properties { get; }
        public DateTime Time { get; set; }

        public VxNewEvent()
        {
            Properties = new List<KeyValuePair<string, string>>();
        }
    }
}
