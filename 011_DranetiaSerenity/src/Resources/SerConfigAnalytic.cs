/*
 * Edits an analytic configuration whose only field is the X resolution, saving a fresh copy of it
 * through SaveAsyncCore.
 */
using System;
using System.Threading.Tasks;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerConfigAnalytic
        : Custom.ModifiableResource, ISerConfigAnalytic
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "x_resolution")]
        public int XResolution { get; set; }

        public override async Task<SerenityResponse> SaveAsync()
        {
            // Any exception from building the payload or from saving is returned as a failed
            // SerenityResponse instead of being thrown.
            try
            {
                var requestObj = GetEditResource();

                return await SaveAsyncCore(requestObj, true);
            }
            catch (Exception ex)
            {
                return new SerenityResponse(false, ex);
            }
        }

        protected override object GetEditResource()
        {
            return new SerConfigAnalytic
            {
                XResolution = XResolution
            };
        }
    }
}
