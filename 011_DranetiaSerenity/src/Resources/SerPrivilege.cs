/*
 * Models one privilege of a role as read from the server's JSON, together with the resources it is
 * limited to and the ones it excludes. Those come from the "_embedded" object and are exposed as
 * fresh interface lists with their totals. LinkResource and UnLinkResource post resource
 * references to the privilege's link or unlink rel, and GetResources reads the resources rel page
 * by page. Each call resolves its rel through ActOnOptionalLinkAsync; when the privilege lacks
 * that link, the fallback is used: an empty list or false. An edit sends only priority, restricted
 * and exclude_restricted.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// One permission of a role, with the resources it is restricted to or excludes.
    /// </summary>
    internal class SerPrivilege : ModifiableResource, ISerPrivilege
    {
        internal static class LinkKeys
        {
            internal const string RESOURCES = "/dranetia/rel/resources";
            internal const string LINK = "/dranetia/rel/link";
            internal const string UNLINK = "/dranetia/rel/unlink";
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "priority")]
        public int Priority { get; set; }

        [JsonProperty(PropertyName = "restricted")]
        public bool Restricted { get; set; }

        [JsonProperty(PropertyName = "exclude_restricted")]
        public bool ExcludeRestricted { get; set; }

        [JsonProperty(PropertyName = "permission")]
        public PermissionId PermissionId { get; set; }

        [JsonProperty(PropertyName = "_embedded")]
        public SerPrivilegeEmbeddedResources EmbeddedResources { get; set; }

        /// <summary>
        /// Builds a new list on each read, so changes to the returned list do not reach the
        /// privilege. A missing _embedded, collection or item list gives an empty list rather than
        /// null.
        /// </summary>
        [JsonIgnore]
        public IList<ISerResource> Resources => EmbeddedResources?.Resources?.Items?.Cast<ISerResource>().ToList() ?? new List<ISerResource>();

        [JsonIgnore]
        public IList<ISerResource> ExcludedResources => EmbeddedResources?.ExcluedeResources?.Items?.Cast<ISerResource>().ToList() ?? new List<ISerResource>();

        /// <summary>
        /// Prefers the server's total over the count of embedded items, because the embedded
        /// collection may be only one page. For example, 20 embedded items with a header total of
        /// 57 give 57; with no header they give 20.
        /// </summary>
        [JsonIgnore]
        public int TotalResourcesCount => EmbeddedResources?.Resources?.CollectionHeader?.TotalItems ?? Resources.Count;

        [JsonIgnore]
        public int TotalExcludedResourcesCount => EmbeddedResources?.ExcluedeResources?.CollectionHeader?.TotalItems ?? ExcludedResources.Count;

        public Task<bool> LinkResource(List<string> resources, string resourceType)
        {
            return PostRefsAsync(LinkKeys.LINK, resources, resourceType);
        }

        public Task<bool> UnLinkResource(List<string> resources, string resourceType)
        {
            return PostRefsAsync(LinkKeys.UNLINK, resources, resourceType);
        }

        /// <summary>
        /// Unlike Resources, which shows only what came embedded, this follows the resources link
        /// and gathers every page. pageCallback is passed to the pager for each page.
        /// </summary>
        public async Task<IList<ISerResource>> GetResources(Func<PageData<ISerResource>, bool> pageCallback = null)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.RESOURCES, async link =>
            {
                var pager = new RequestPager<SerResource, ISerResource, SerResources>(Client, link,
                    pageCallback == null ? null : new PageCallback<ISerResource>(pageCallback));
                return (IList<ISerResource>)(await pager.PageAllData()).Cast<ISerResource>().ToList();
            })).ValueOr(new List<ISerResource>());
        }

        /// <summary>
        /// Only these three fields are sent on an edit; Id and the permission are not part of the
        /// body.
        /// </summary>
        protected override object GetEditResource() => new { priority = Priority, restricted = Restricted, exclude_restricted = ExcludeRestricted };

        private async Task<bool> PostRefsAsync(string rel, List<string> resources, string resourceType)
        {
            return (await ActOnOptionalLinkAsync(rel, async link =>
            {
                try
                {
                    // Each id is paired with the same resourceType, so one call links or unlinks
                    // resources of a single type.
                    var refs = new SerResourceRefs { Value = resources.Select(id => new SerResourceRef(id, resourceType)).ToList() };
                    return (await Client.PostSerenityResourceAsync(link, refs)).IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    // Failures are logged at debug level and reported as false, so callers see
                    // only the bool; a non-success status also gives false, without logging.
                    Log.DebugException($"Posting to {rel} of privilege {Id} failed.", ex);
                    return false;
                }
            })).ValueOrDefault;
        }
    }
}
