using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    class SerConfigExport : ModifiableResource, ISerConfigExport
    {
        /// <summary>
        /// Without a custom SaveAsync override these are plain auto-properties with no dirty
        /// tracking.
        /// </summary>
        [JsonProperty(PropertyName = "force_protect")]
        public bool ForceProtect
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "protect")]
        public string Protect
        {
            get;
            set;
        }

        /// <summary>
        /// Saves as a patch holding only the fields from GetEditResource.
        /// </summary>
        public async override Task<SerenityResponse> SaveAsync()
        {
            try
            {
                var resource = (SerConfigExport) GetEditResource();
                // Links are copied back from the edit copy, which carries them unsent.
                var response =  await SaveAsyncCore(resource, true);

                // The server May not always send back the links when we make the request, therefore
                // to be safe we should restore them.
                EditLink = resource.EditLink;
                DeleteLink = resource.DeleteLink;
                return response;
            }
            catch (Exception ex)
            {
                // Exceptions become a failed response instead of propagating.
                return new SerenityResponse(false, ex);
            }
        }

        /// <summary>
        /// Protect is cleared after every save attempt, successful or not, so the value is not kept
        /// in memory.
        /// </summary>
        protected override void OnSaved(bool saveSuccesful)
        {
            // Clear the Protect field as a security measure
            Protect = null;
            base.OnSaved(saveSuccesful);
        }

        /// <summary>
        /// Sends only ForceProtect and Protect, so the patch carries no links or metadata; the
        /// links it holds are not serialized.
        /// </summary>
        protected override object GetEditResource()
        {
            return new SerConfigExport
            {
                ForceProtect = this.ForceProtect,
                Protect = this.Protect,
                EditLink = this.EditLink,
                DeleteLink = this.DeleteLink
            };
        }
    }
}
