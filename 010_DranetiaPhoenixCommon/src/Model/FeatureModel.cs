using System;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A licensed feature of a system, for display.
    /// </summary>
    public class FeatureModel
    {
        public string ActivationId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string SystemName { get; set; }

        public int Count { get; set; }

        public int? Used { get; set; }

        public bool Pending { get; set; }

        public DateTime Installation { get; set; }

        public DateTime? Expiration { get; set; }

        /// <summary>True for the support-plan features.</summary>
        public bool IsSupFeature { get; set; }
    }
}
