using System.Collections.Generic;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A situation (a kind of event) as the user defines it: how it is notified, acknowledged
    /// and logged.
    /// </summary>
    public class SituationModel
    {
        public string Name { get; set; }

        /// <summary>The name shown for the situation: its own name, else the caption of its type.</summary>
        public string UserFriendlyName => string.IsNullOrEmpty(Name) ? EventType.SituationTypeToCaption(true) : Name;

        public string EventType { get; set; }

        /// <summary>The event type that ends this one; empty for none.</summary>
        public string OppositeEventType { get; set; }

        public string SourceDeviceId { get; set; }

        public int? Severity { get; set; }

        public bool AckNeeded { get; set; }

        public int AutoAck { get; set; }

        public bool Log { get; set; }

        public bool Notify { get; set; }

        public bool PopupBanner { get; set; }

        public bool ExpandBanner { get; set; }

        public bool AudibleNotify { get; set; }

        public int? AudiblePlayCount { get; set; }

        public int? AudibleLoopDelay { get; set; }

        public List<int> SnoozeIntervals { get; set; }
    }
}
