/*
 * Bookmark configuration resource: three settings (auto unlock days, retention limit days and
 * retention policy) are read from JSON and handed back by GetEditResource when the base class
 * saves edits. IsDeleteAfterRecordingAvailable checks the Limits map under the "retention_policy"
 * key. CheckEditLinkAvailability tests whether an "edit" link is present.
 */
namespace Dranetia.Serenity.Resources
{
    using System.Linq;

    using Dranetia.Serenity.Enums;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Resources.Custom;

    using Newtonsoft.Json;

    internal class SerConfigBookmark : ModifiableResource, ISerConfigBookmark
    {
        private const string DELETE_AFTER_RECORDING_VALUE = "delete_after_recording";

        private const string RETENTION_POLICY_FIELD_NAME = "retention_policy";

        #region ISerConfigBookmark

        /// <inheritdoc />
        [JsonProperty(PropertyName = "auto_unlock")]
        public int AutoUnlockDays { get; set; }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "retention_limit")]
        public int RetentionLimitDays { get; set; }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "retention_policy")]
        public BookmarkRetentionPolicy RetentionPolicy { get; set; }

        public bool IsDeleteAfterRecordingAvailable()
        {
            // The policy counts as available only when a limit exists for the retention policy
            // field and its options, compared as strings, include "delete_after_recording". With
            // no such limit the answer is false.
            if (Limits.TryGetValue(RETENTION_POLICY_FIELD_NAME, out var retentionPolicyLimit))
            {
                return retentionPolicyLimit.Options.Select(o => o.ToString()).Contains(DELETE_AFTER_RECORDING_VALUE);
            }

            return false;
        }

        public bool CheckEditLinkAvailability()
        {
            return GetLink("edit").HasValue;
        }

        /// <summary>
        /// The anonymous property names mirror the JsonProperty names on the properties above.
        /// </summary>
        protected override object GetEditResource()
        {
            return new
                       {
                           auto_unlock = AutoUnlockDays,
                           retention_limit = RetentionLimitDays,
                           retention_policy = RetentionPolicy
                       };
        }

        #endregion
    }
}
