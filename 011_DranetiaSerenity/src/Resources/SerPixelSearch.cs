/*
 * Tracks a pixel search's status and reads its result clips through the clips link, either one
 * page at a time or every page via RequestPager. RefreshStatus re-fetches the resource from its
 * self link and copies only the status onto this instance.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    internal class SerPixelSearch : ModifiableResource, ISerPixelSearch
    {
        internal static class LinkKeys
        {
            internal const string CLIPS = "/dranetia/rel/clips";
        }

        [JsonProperty("status")]
        public PixelSearchStatus? Status { get; set; }

        public async Task<PageData<ISerClip>> GetFirstPageOfClipsAsync()
        {
            var pageData = await ActOnOptionalLinkAsync(LinkKeys.CLIPS, async link =>
            {
                var clips = await Client.GetSerenityResourceAsync<SerClips>(link);
                var currentPage = clips.ToListOfInterfaces<ISerClip>();
                // A next link equal to the link just fetched is treated as no further page, so a
                // caller following NextLink does not request the same page again.
                var nextLink = (link == clips.CollectionHeader.NextLink) ? null : clips.CollectionHeader.NextLink;
                return new PageData<ISerClip>(currentPage, currentPage.Count, null, nextLink);
            });
            // When no page is produced, callers get an empty page with a count of zero and no next
            // link rather than null.
            return pageData.ValueOr(new PageData<ISerClip>(Enumerable.Empty<ISerClip>(), 0, null, null));
        }

        public async Task<System.Collections.Generic.IList<ISerClip>> GetAllClipsAsync(PageCallback<ISerClip> pageCallback)
        {
            var clipsLinkOption = this.GetLink(LinkKeys.CLIPS);
            if (!clipsLinkOption.HasValue)
            {
                return new System.Collections.Generic.List<ISerClip>();
            }
            var requestPager = new RequestPager<SerClip, ISerClip, SerClips>(Client, clipsLinkOption.Value, null, true, pageCallback);
            return (await requestPager.PageAllData()).Cast<ISerClip>().ToList();
        }

        public async Task<PixelSearchStatus?> RefreshStatus()
        {
            // Status is overwritten even when no value comes back, so it can become null after a
            // refresh.
            Status = (await ActOnRequiredLinkAsync("self", async link =>
            {
                var item = await Client.GetSerenityResourceAsync<SerPixelSearch>(link);
                return item.Status;
            })).ValueOrDefault;
            return Status;
        }
    }
}
