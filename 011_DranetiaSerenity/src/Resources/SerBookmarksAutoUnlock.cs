/*
 * Represents the editable bookmark auto-unlock setting. GetEditResource wraps the current
 * AutoUnlockDays in an edit request, and CheckEditLinkAvailablity reports whether the server sent
 * an edit link for this resource.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;

namespace Dranetia.Serenity.Resources
{
    internal class SerBookmarksAutoUnlock : ModifiableResource, ISerBookmarksAutoUnlock
    {
        [JsonProperty(PropertyName = "auto_unlock")]
        public int AutoUnlockDays { get; set; }

        #region Link_Keys

        internal static class LinkKeys
        {
            public const string EDIT = "edit";
        }

        #endregion

        protected override object GetEditResource()
        {
            return new SerEditBookmarksAutoUnlockRequest(AutoUnlockDays);
        }

        /// <summary>
        /// Callers can check this before editing. The answer comes from the presence of the link,
        /// not from a permission list.
        /// </summary>
        public bool CheckEditLinkAvailablity()
        {
            return GetLink(LinkKeys.EDIT).HasValue;
        }
    }
}

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Public face of the setting. The edit request type stays internal.
    /// </summary>
    public interface ISerBookmarksAutoUnlock : IModifiableResource
    {
        int AutoUnlockDays { get; set; }
        bool CheckEditLinkAvailablity();
    }
}
