using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Disposable, so the owner must dispose it once it stops observing Bookmarks.
    /// </summary>
    public interface ISerBookmarkManager : IDisposable
    {
        /// <summary>
        /// Collection of bookmarks the user has permissions to view.
        /// </summary>
        ISerAsyncCollection<ISerBookmark> Bookmarks { get; }

        /// <summary>
        /// Get the bookmarks the user has permissions to view for the specified data source within the given time range.
        /// </summary>
        /// <param name="dataSourceID"> The camera or device id. </param>
        /// <param name="rangeStart"> The start of the time range. </param>
        /// <param name="rangeEnd"> The end of the time range. </param>
        /// <returns> The bookmarks </returns>
        Task<IList<ISerBookmark>> GetBookmarksAsync(string dataSourceID, DateTime? rangeStart, DateTime? rangeEnd);

        /// <summary>
        /// Get the bookmark the user has permissions to view based on the specified id.
        /// </summary>
        /// <param name="bookmarkID"> The identifier of the bookmark. </param>
        /// <returns> The bookmark </returns>
        Task<ISerBookmark> GetBookmarkAsync(string bookmarkID);

        /// <summary>
        /// Get the bookmarks the user has permissions to view based on the specified time and the data source's time zone.
        /// </summary>
        /// <param name="dataSourceID"> The camera or device id. </param>
        /// <param name="bookmarkTime"> The time of the bookmark </param>
        /// <returns> The bookmark </returns>
        Task<IList<ISerBookmark>> GetBookmarkAsync(string dataSourceID, DateTime bookmarkTime);

        /// <summary>
        /// Determines whether the user has permissions to save bookmarks or not.
        /// </summary>
        /// <param name="allowCache"> if set to <c>true</c> [allow cache]. </param>
        /// <param name="dataSourceId"> The camera or device id. </param>
        /// <returns> The results from the web service call. </returns>
        Task<bool> HasAddBookmarkPermission(bool allowCache = false, string dataSourceId = null);

        /// <summary>
        /// Determines whether the user has permissions to save locked bookmarks or not.
        /// </summary>
        /// <param name="allowCache"> if set to <c>true</c> [allow cache]. </param>
        /// <returns> The results from the web service call. </returns>
        Task<bool> HasLockBookmarkPermission(bool allowCache = false);

        /// <summary>
        /// Determines whether the user has permissions to save private bookmarks or not.
        /// </summary>
        /// <param name="allowCache"> if set to <c>true</c> [allow cache]. </param>
        /// <returns> The results from the web service call. </returns>
        Task<bool> HasAddPrivateBookmarkPermission(bool allowCache = false);

        /// <summary>
        /// Endpoint to add a new bookmark.
        /// </summary>
        /// <param name="dataSourceId"> The camera or device id. </param>
        /// <param name="name"> The bookmark name. </param>
        /// <param name="description"> The bookmark comments. </param>
        /// <param name="groupId"> The bookmark group id. </param>
        /// <param name="time"> The time of the bookmark. </param>
        /// <param name="isPrivate"> Defines whether a bookmark is marked private or not. </param>
        /// <param name="lockStart"> Defines when the bookmark's soft lock starts. <see langword="null" /> indicates no
        ///     soft lock requested. </param>
        /// <param name="lockEnd"> Defines when the bookmark's soft lock ends. </param>
        /// <returns> Whether a soft lock has been applied, and if not, why. </returns>
        Task<SaveBookmarkResultType> AddBookmark(string dataSourceId, string name, string description, string groupId,
                                                 DateTime time, bool isPrivate,
                                                 DateTime? lockStart, DateTime? lockEnd);
    }
}
