/*
 * Outcome of ISerBookmarkManager.AddBookmark: unsaved, pending, success, or one of several named
 * failure reasons.
 */
namespace Dranetia.Serenity.Interfaces
{
    public enum SaveBookmarkResultType
    {
        UNSAVED,
        PENDING,
        SUCCESS,
        FAILURE_NO_CLIP_AT_TIME,
        FAILURE_UNAUTHORIZED,
        FAILURE_LOCK_FAILED,
        FAILURE_LOCK_UNSUPPORTED,
        FAILURE_LOCK_UNPROCESSABLE,
        FAILURE_OTHER
    }
}
