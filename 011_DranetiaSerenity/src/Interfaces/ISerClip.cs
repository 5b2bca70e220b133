using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Equality over clips comes from IEquatable; implementations define which fields count.
    /// </summary>
    public interface ISerClip : IEquatable<ISerClip>
    {
        /// <summary>
        ///     Gets/sets data source ID.
        /// </summary>
        string DataSourceID { get; }

        /// <summary>
        ///     Returns the Data Source Name.
        /// </summary>
        string DataSourceName { get; }

        /// <summary>
        ///     Gets starting time of the clip.
        /// </summary>
        string StartTime { get; }

        /// <summary>
        ///     Gets ending time of the clip.
        /// </summary>
        string EndTime { get; }

        /// <summary>
        ///     Gets name of SER event associated with this clip.
        /// </summary>
        string Event { get; }

        /// <summary>
        ///     Gets priority of the clip.
        /// </summary>
        string Priority { get; }

        /// <summary>
        ///     Gets type of media.
        /// </summary>
        string MediaType { get; }

        /// <summary>
        ///     Gets the frame rate.
        /// </summary>
        string Framerate { get; }

        /// <summary>
        /// Determines if the media type of the clip is audio.
        /// </summary>
        bool IsAudioMediaType { get; }

        /// <summary>
        /// Determines if the media type of the clip is video.
        /// </summary>
        bool IsVideoMediaType { get; }

        /// <summary>
        ///     Gets the data storage ID.
        /// </summary>
        string DataStorageID { get; }

        /// <summary>
        ///     Gets the source data storage ID.
        /// </summary>
        string SourceDataStorageID { get; }

        /// <summary>
        ///     Gets the data encoding ID.
        /// </summary>
        string DataEncodingID { get; }

        /// <summary>
        ///     Gets list of data interfaces.
        /// </summary>
        IList<ISerDataInterface> DataInterfaces { get; }

        /// <summary>
        /// Adds a bookmark at a point in this clip with the given description.
        /// </summary>
        Task<ISerBookmark> AddBookmarkAsync(DateTime time, string description);

        /// <summary>
        /// Null bounds leave that side of the range open.
        /// </summary>
        Task<IList<ISerBookmark>> GetBookmarksAsync(DateTime? rangeStart, DateTime? rangeEnd);

        /// <summary>
        /// width sets the image width of the snapshot.
        /// </summary>
        Task<BitmapSource> GetSnapShotAsync(DateTime timestamp, int width);

        /// <summary>
        /// offset sets the spacing between snapshots in the range.
        /// </summary>
        Task<List<BitmapSource>> GetSnapShotsAsync(DateTime rangeStart, DateTime rangeEnd, int offset, int width);
    }
}
