/*
 * Bookmark configuration with two day counts and a retention policy. Two methods report whether
 * editing and delete-after-recording are available.
 */
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigBookmark : IModifiableResource
    {
        int AutoUnlockDays { get; set; }

        int RetentionLimitDays { get; set; }

        bool CheckEditLinkAvailability();

        bool IsDeleteAfterRecordingAvailable();

        BookmarkRetentionPolicy RetentionPolicy { get; set; }
    }
}
