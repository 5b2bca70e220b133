/*
 * Reads a bookmark collection from the "bookmarks" JSON array. Once deserialization is complete,
 * it copies three add-bookmark links from the Links map into their own properties.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    internal class SerBookmarks : SerCollectionBase<SerBookmark>
    {
        /// <summary>
        /// Starts empty, and nothing in this class adds to it.
        /// </summary>
        internal static readonly Dictionary<string, string> DefaultParams = new Dictionary<string, string>();

        [JsonProperty(PropertyName = "bookmarks")]
        public override List<SerBookmark> Items { get; set; }

        public string AddBookmarkLink { get; private set; }
        public string AddLockedBookmarkLink { get; private set; }
        public string AddPrivateBookmarkLink { get; private set; }

        internal static class LinkKeys
        {
            internal const string ADD_BOOKMARK = "/dranetia/rel/add_bookmark";
            internal const string ADD_LOCKED_BOOKMARK = "/dranetia/rel/add_locked_bookmark";
            internal const string ADD_PRIVATE_BOOKMARK = "/dranetia/rel/add_private_bookmark";
        }

        protected override void OnDeserialized()
        {
            base.OnDeserialized();

            // Because ?? binds tighter than ?:, a null Links map yields false and the property
            // becomes null, as it does when the key is absent.
            AddBookmarkLink = Links?.ContainsKey(LinkKeys.ADD_BOOKMARK) ?? false ? Links[LinkKeys.ADD_BOOKMARK] : null;
            AddLockedBookmarkLink = Links?.ContainsKey(LinkKeys.ADD_LOCKED_BOOKMARK) ?? false ? Links[LinkKeys.ADD_LOCKED_BOOKMARK] : null;
            AddPrivateBookmarkLink = Links?.ContainsKey(LinkKeys.ADD_PRIVATE_BOOKMARK) ?? false ? Links[LinkKeys.ADD_PRIVATE_BOOKMARK] : null;
        }
    }
}
