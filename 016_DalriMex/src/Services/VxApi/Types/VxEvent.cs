/*
 * Wraps an SDK Event as a bindable view model, reading time, severity, situation type and id
 * straight from it and exposing its properties with surrounding double quotes trimmed from each
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Mvvm;
using VxSdkNet;

namespace DalriMex.Services.VxApi.Types
{
    public class VxEvent : BindableBase
    {
        private readonly Event _evt;

        public VxEvent(Event evt)
        {
            _evt = evt;
        }

        public string EventIdValue => Properties.FirstOrDefault(kv => kv.Key == "EventId").Value;
        public DateTime DateTime => _evt.Time;
        public int EventSeverity => _evt.Severity;
        public string EventType => _evt.SituationType;
        public string Id => _evt.Id;
        public bool IsActive => EventType.Contains("active") || EventType.Contains("restored");
        public string NameValue => Properties.FirstOrDefault(kv => kv.Key == "Name").Value;
        /// <summary>
        /// Rebuilt on every read; null SDK properties yield an empty sequence, so lookups such as
        /// NameValue return null when the key is absent.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Properties => _evt.Properties?.Select(kv => new KeyValuePair<string, string>(kv.Key, kv.Value.Trim('"'))) ?? Enumerable.Empty<KeyValuePair<string, string>>();
        public string SeverityValue => Properties.FirstOrDefault(kv => kv.Key == "Severity").Value;
    }
}
