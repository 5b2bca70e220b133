/*
 * Reads license support data: counts, balance, expiration and an "events" array of
 * SerLicenseSupEvent items. It converts all of this into a LicenseSupModel, passing each event
 * through the interface list and its own ToModel.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
namespace Dranetia.Serenity.Resources
{
    internal class SerLicenseSup : SerCollectionBase<SerLicenseSupEvent>, ISerLicenseSup
    {
        [JsonProperty(PropertyName = "catch_up_count")]
        public int? CatchUpCount { get; set; }

        [JsonProperty(PropertyName = "current_balance")]
        public float? CurrentBalance { get; set; }

        [JsonProperty(PropertyName = "events")]
        public override List<SerLicenseSupEvent> Items { get; set; }

        /// <summary>
        /// Built anew on each read and empty when Items is null, so it is never null.
        /// </summary>
        public System.Collections.Generic.IList<ISerLicenseSupEvent> LicenseSupEvents
        {
            get
            {
                return (Items ?? new List<SerLicenseSupEvent>()).Cast<ISerLicenseSupEvent>().ToList();
            }
        }

        [JsonProperty(PropertyName = "expiration")]
        public System.DateTime? Expiration { get; set; }

        [JsonProperty(PropertyName = "extension_1y_count")]
        public int? ExtensionOneYearCount { get; set; }
        public LicenseSupModel ToModel()
        {
            var licenseSupModel = new LicenseSupModel
            {
               CatchUpCount = CatchUpCount,
               CurrentBalance = CurrentBalance,
               Expiration = Expiration,
               ExtensionOneYearCount = ExtensionOneYearCount
            };

            if(licenseSupModel != null)
            {
                // The model's event list is always created, so a license with no events gives an
                // empty list rather than null.
                licenseSupModel.LicenseSupEvents = new List<LicenseSupEventModel>();
                if(LicenseSupEvents != null)
                {
                    foreach (var supEvent in LicenseSupEvents)
                    {
                        var supEventModel = supEvent.ToModel();
                        // Events whose ToModel returns null are skipped; the rest keep the order
                        // of Items.
                        if(supEventModel != null)
                        {
                            licenseSupModel.LicenseSupEvents?.Add(supEventModel);
                        }
                    }
                }
            }

            return licenseSupModel;
        }
    }
}
