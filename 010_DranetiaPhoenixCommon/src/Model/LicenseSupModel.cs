using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The support-plan (SUP) state of a system's licence, for display: balance, expiry and
    /// the events that changed them.
    /// </summary>
    public class LicenseSupModel
    {
        public int? CatchUpCount { get; set; }

        public float? CurrentBalance { get; set; }

        public DateTime? Expiration { get; set; }

        public int? ExtensionOneYearCount { get; set; }

        public IList<LicenseSupEventModel> LicenseSupEvents { get; set; }
    }

    /// <summary>
    /// One event of a support plan (a purchase, an expiry, ...).
    /// </summary>
    public class LicenseSupEventModel
    {
        public SupEventType? EventType { get; set; }

        public DateTime? Time { get; set; }

        public float? Value { get; set; }

        public float? CurrentBalance { get; set; }

        public DateTime? Expiration { get; set; }
    }
}
