/*
 * Thermal ETD settings of a data source: an on switch, a normal range given by lower and upper
 * bounds, and a timeout. They are saved by sending a copy of those four values.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    class SerConfigThermalEtd : ModifiableResource, ISerConfigThermalEtd
    {
        public SerConfigThermalEtd()
        {

        }

        /// <summary>
        /// Copies only the four settings, not links or Type. The other instance must not be null.
        /// </summary>
        public SerConfigThermalEtd(SerConfigThermalEtd other)
        {
            Enabled = other.Enabled;
            NormalRangeLowerBound = other.NormalRangeLowerBound;
            NormalRangeUpperBound = other.NormalRangeUpperBound;
            Timeout = other.Timeout;
        }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        [JsonProperty(PropertyName = "normal_range_lower_bound")]
        public double NormalRangeLowerBound { get; set; }

        [JsonProperty(PropertyName = "normal_range_upper_bound")]
        public double NormalRangeUpperBound { get; set; }

        [JsonProperty(PropertyName = "timeout")]
        public int Timeout { get; set; }

        public async override Task<SerenityResponse> SaveAsync()
        {
            try
            {
                // SaveAsyncCore receives the copy from GetEditResource, and any exception becomes
                // a failed SerenityResponse.
                var resource = GetEditResource();

                return await SaveAsyncCore(resource, true);
            }
            catch (Exception ex)
            {
                return new SerenityResponse(false, ex);
            }
        }

        protected override object GetEditResource()
        {
            return new SerConfigThermalEtd(this);
        }
    }
}
