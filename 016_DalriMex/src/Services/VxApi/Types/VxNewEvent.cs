/*
 * Describes an event to inject into VideoXpert; VxApiSvc.InjectEvent copies it into the SDK's
 * NewEvent after checking IsValid.
 */
using System;
using System.Collections.Generic;
using DalriMex.Extensions;

namespace DalriMex.Services.VxApi.Types
{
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

        /// <summary>
        /// Properties may stay empty; Time must differ from DateTime's default.
        /// </summary>
        public bool IsValid => SituationType.IsValid() && GeneratorDeviceId.IsValid() && SourceDeviceId.IsValid() && Time != default;
    }
}
