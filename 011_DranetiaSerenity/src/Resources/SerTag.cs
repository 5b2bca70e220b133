/*
 * Models a tag or tag folder: its name, folder flag, parent and owner, plus the server-side
 * operations on it. Data sources are attached and detached by posting their IDs to the link and
 * unlink rels. CanLink and CanUnlink report whether those links exist, and the linked-resource
 * count is read from the resource_refs rel. Each server call returns false or null when its link
 * is missing or the request fails. Tags compare by name, ignoring case, and an edit sends only the
 * name and parent.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A tag or tag folder; data sources are linked to it through its link and unlink links.
    /// </summary>
    internal class SerTag : ModifiableResource, ISerTag
    {
        internal static class LinkKeys
        {
            internal const string LINK = "/dranetia/rel/link";
            internal const string UNLINK = "/dranetia/rel/unlink";
            internal const string RESOURCE_REFS = "/dranetia/rel/resource_refs";
            internal const string USER = "/dranetia/rel/user";
        }

        [JsonProperty(PropertyName = "id")]
        public string ID { get; private set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "owner")]
        public string OwnerUPN { get; private set; }

        [JsonProperty(PropertyName = "folder")]
        public bool Folder { get; set; }

        [JsonProperty(PropertyName = "parent_id")]
        public string ParentId { get; set; }

        /// <summary>
        /// Only present when the server embedded the owning user; OwnerUPN holds the owner's name
        /// even when it did not.
        /// </summary>
        [JsonIgnore]
        public ISerUser Owner => Embedded != null && Embedded.TryGetValue(LinkKeys.USER, out var user) ? user as ISerUser : null;

        /// <summary>
        /// Not part of the JSON; whatever sets it must do so after deserialization.
        /// </summary>
        [JsonIgnore]
        public SystemModel Site { get; set; }

        [JsonIgnore]
        public bool CanUnlink => HasLink(LinkKeys.UNLINK);

        [JsonIgnore]
        public bool CanLink => HasLink(LinkKeys.LINK);

        [JsonIgnore]
        public SerResourceRefs ResourceRefs => Embedded != null && Embedded.TryGetValue(LinkKeys.RESOURCE_REFS, out var refs) ? refs as SerResourceRefs : null;

        public Task<bool> AddLinkedDataSources(IList<ISerDataSource> linkedDataSources)
        {
            return PostRefsAsync(LinkKeys.LINK, linkedDataSources);
        }

        public Task<bool> RemoveLinkedDataSources(IList<ISerDataSource> linkedDataSources)
        {
            return PostRefsAsync(LinkKeys.UNLINK, linkedDataSources);
        }

        /// <summary>
        /// The total of the tag's resource_refs collection; null when it cannot be read.
        /// </summary>
        public async Task<int?> GetLinkedResourcesCountAsync()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.RESOURCE_REFS, async link =>
            {
                try
                {
                    // The count parameter is sent as 0 and only the header's TotalItems is used,
                    // so no item of the collection is needed. The reply skips the cache, keeping
                    // the number current.
                    var rels = await Client.GetSerenityResourceAsync<SerResourceRels>(link, new Dictionary<string, string> { { "count", "0" } }, useCache: false);
                    // A reply without a collection header gives null, the same as a failure or a
                    // missing link.
                    return rels?.CollectionHeader?.TotalItems;
                }
                catch (Exception ex)
                {
                    Log.DebugException($"Failed to count the resources of tag {Name}.", ex);
                    return null;
                }
            })).ValueOrDefault;
        }

        public int CompareTo(ISerTag other)
        {
            // Orders by name in the current culture, ignoring case, so "alpha" comes before
            // "Beta". A null other, or a null other name, compares as null, which sorts before any
            // non-null name.
            return string.Compare(Name, other?.Name, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Folder is not sent, so an edit can rename or move the tag but not change its kind.
        /// </summary>
        protected override object GetEditResource() => new { name = Name, parent_id = ParentId };

        private async Task<bool> PostRefsAsync(string rel, IList<ISerDataSource> dataSources)
        {
            return (await ActOnOptionalLinkAsync(rel, async link =>
            {
                try
                {
                    // Only each data source's ID goes into the reference, typed "DataSource".
                    var refs = new SerResourceRefs { Value = dataSources.Select(ds => new SerResourceRef(ds.ID, "DataSource")).ToList() };
                    return (await Client.PostSerenityResourceAsync(link, refs)).IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    Log.DebugException($"Posting to {rel} of tag {Name} failed.", ex);
                    return false;
                }
            })).ValueOrDefault;
        }
    }
}
