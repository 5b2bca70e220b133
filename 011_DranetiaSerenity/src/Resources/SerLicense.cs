/*
 * Wraps the licence resource the server reports. Its permissions are the presence of links.
 * Commissioning, decommissioning and both kinds of activation are posts through one helper that
 * turns link absence, errors and replies into a SerenityResponse. The licence file upload follows
 * the same pattern with a raw byte body. The company name is the only editable field:
 * SetCompanyName sets it, saves, and restores the old value if the save fails.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// The licence of the system as the server reports it. Every change (activation, commission,
    /// upload) is a request to the server, which alone decides; nothing here grants a licence.
    /// </summary>
    internal class SerLicense : ModifiableResource, ISerLicense
    {
        internal static class LinkKeys
        {
            internal const string COMMISSION = "/dranetia/rel/commission";
            internal const string DECOMMISSION = "/dranetia/rel/decommission";
            internal const string ACTIVATE = "/dranetia/rel/activate";
            internal const string AUTO_ACTIVATE = "/dranetia/rel/auto_activate";
            internal const string UPLOAD = "/dranetia/rel/upload";
            internal const string SUP = "/dranetia/rel/sup";
        }

        [JsonProperty(PropertyName = "company_name")]
        public string Company_Name { get; set; }

        [JsonProperty(PropertyName = "features")]
        private List<SerFeature> FeatureList { get; set; }

        /// <summary>
        /// Built anew on each read as a copy of the parsed features, and empty rather than null
        /// when the JSON had none.
        /// </summary>
        [JsonIgnore]
        public List<ISerFeature> Features => FeatureList?.Cast<ISerFeature>().ToList() ?? new List<ISerFeature>();

        [JsonProperty(PropertyName = "system_type")]
        public Enums.SystemType System_Type { get; set; }

        [JsonProperty(PropertyName = "_embedded")]
        public SerLicenseEmbeddedResources EmbeddedResources { get; set; }

        [JsonIgnore]
        public ISerLicenseSup LicenseSup => EmbeddedResources?.LicenseSup;

        /// <summary>
        /// Needs edit rights and a Company_Name field that the server does not mark read-only.
        /// </summary>
        [JsonIgnore]
        public bool CanSetCompanyName => CanEdit && !IsWritableFieldReadOnly(nameof(Company_Name));

        /// <summary>
        /// These checks only look for a link. They make no request and decide nothing about the
        /// outcome of a post.
        /// </summary>
        public bool HasCommissionPermission() => HasLink(LinkKeys.COMMISSION);

        public bool HasDecommissionPermission() => HasLink(LinkKeys.DECOMMISSION);

        public bool HasViewSupPermission() => HasLink(LinkKeys.SUP);

        public Task<SerenityResponse> CommissionDevicesAsync(IList<string> idList)
        {
            return PostAsync(LinkKeys.COMMISSION, DeviceRefs(idList));
        }

        public Task<SerenityResponse> DecommissionDevicesAsync(IList<string> idList)
        {
            return PostAsync(LinkKeys.DECOMMISSION, DeviceRefs(idList));
        }

        public Task<SerenityResponse> AutoActivateLicenseAsync(int count, string activationId, string licenseServer)
        {
            // new Uri runs before any request and throws for a string that is not an absolute URI.
            // The method is not async, so that exception reaches the caller directly rather than
            // through the task.
            return PostAsync(LinkKeys.AUTO_ACTIVATE, new SerAutoActivation { Count = count, Id = activationId, LicenseServer = new Uri(licenseServer) });
        }

        public Task<SerenityResponse> ActivateLicenseAsync(int count, string activationId)
        {
            return PostAsync(LinkKeys.ACTIVATE, new SerActivation { Count = count, Id = activationId });
        }

        public async Task<bool> SetCompanyName(string companyName)
        {
            var previous = Company_Name;
            // The name is set first because the save sends the current value from GetEditResource.
            Company_Name = companyName;
            var response = await SaveAsync();
            if (!response.IsSuccess)
            {
                // Restores the previous name, so a failed save leaves the object as it was.
                Company_Name = previous;
            }

            return response.IsSuccess;
        }

        public async Task<SerenityResponse> UploadLicenseFile(string fileName)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.UPLOAD, async link =>
            {
                try
                {
                    // The file is sent unchanged as octet-stream. Read and post errors become a
                    // failed response instead of being thrown.
                    var content = new ByteArrayContent(File.ReadAllBytes(fileName));
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    return new SerenityResponse(true, null, await Client.PostSerenityDataAsync(link, content));
                }
                catch (Exception ex)
                {
                    Log.DebugException("Uploading the licence file failed.", ex);
                    return new SerenityResponse(false, ex);
                }
            })).ValueOr(new SerenityResponse(false) { Message = $"The licence has no {LinkKeys.UPLOAD} link." });
        }

        protected override object GetEditResource() => new { company_name = Company_Name };

        private static SerResourceRefs DeviceRefs(IList<string> idList)
        {
            // Each id becomes a reference of type "Device". For example, ["12", "15"] gives two
            // references. A null list throws from Select before any request.
            return new SerResourceRefs { Value = idList.Select(id => new SerResourceRef(id, "Device")).ToList() };
        }

        private async Task<SerenityResponse> PostAsync(string rel, object body)
        {
            return (await ActOnOptionalLinkAsync(rel, async link =>
            {
                try
                {
                    // Any server reply, even an error status, is wrapped as a successful
                    // SerenityResponse carrying the raw response. Only exceptions give a failure.
                    return new SerenityResponse(true, null, await Client.PostSerenityResourceAsync(link, body));
                }
                catch (Exception ex)
                {
                    Log.DebugException($"Posting to {rel} of the licence failed.", ex);
                    return new SerenityResponse(false, ex);
                }
            })).ValueOr(new SerenityResponse(false) { Message = $"The licence has no {rel} link." });
        }
    }
}
