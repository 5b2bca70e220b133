/*
 * A single setting on resource metadata, whether prior field values are visible, saved through a
 * slimmed edit copy.
 */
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
    class SerConfigResourceMeta : ModifiableResource, ISerConfigResourceMeta
    {
        [JsonProperty(PropertyName = "prior_field_values_visible")]
        public bool PriorFieldValuesVisible { get; set; }

        public async override Task<SerenityResponse> SaveAsync()
        {
            // Any exception, including one from the save itself, comes back as a failed
            // SerenityResponse rather than propagating.
            try
            {
                var resource = (SerConfigResourceMeta) GetEditResource();
                var response =  await SaveAsyncCore(resource, true);

                // The links are taken back from the copy made before the save. After a completed
                // save, this instance therefore holds the same edit and delete links it had
                // before.
                EditLink = resource.EditLink;
                DeleteLink = resource.DeleteLink;
                return response;
            }
            catch (Exception ex)
            {
                return new SerenityResponse(false, ex);
            }
        }

        /// <summary>
        /// The patch carries only PriorFieldValuesVisible; the links are kept for SaveAsync but not
        /// serialized.
        /// </summary>
        protected override object GetEditResource()
        {
            return new SerConfigResourceMeta
            {
                PriorFieldValuesVisible = PriorFieldValuesVisible,
                EditLink = EditLink,
                DeleteLink = DeleteLink
            };
        }
    }
}
