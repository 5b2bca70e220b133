/*
 * Newtonsoft.Json maps server responses onto these resource classes, using link-relation strings
 * and snake_case names as JSON keys. SerClip holds a clip's metadata, compares clips field by
 * field and sorts them into audio or video by media type. Its async operations look up hyperlinks
 * in the inherited Links map and use the shared Client to list and add bookmarks and to fetch
 * snapshot images, which are decoded into WPF bitmaps. AddBookmarkAsync relies on
 * GetBookmarksAsync having cached the add-bookmark link, and calls it first when that link is
 * missing. SerCollectionBase supplies typed Items lists and passes a new Client on to its items,
 * and SerDataObject normalizes its owner and builds its own patch body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A resource containing the "_embedded" collection offering.
    /// </summary>
    internal class SerEmbeddedResource : SerResourceBase
    {
        /// <summary>
        /// The JSON keys here are link-relation strings, so each embedded object is found by its
        /// relation name rather than by a plain field name.
        /// </summary>
        [JsonProperty(PropertyName = "/dranetia/rel/resources")]
        public SerTagResources Resources { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/user")]
        public SerUser User { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/resource_refs")]
        public SerResourceRefs ResourceRefs { get; set; }
    }

    /// <summary>
    /// Contains a list of resources that are decorated by KVPs
    /// </summary>
    internal class SerTagResources : SerCollectionBase<object>
    {
        /// <summary>
        /// Items are typed as object, so Json.NET leaves each entry as a generic JSON token and
        /// does not bind it to a concrete resource class.
        /// </summary>
        [JsonProperty(PropertyName = "resources")]
        public override List<object> Items { get; set; }
    }

    /// <summary>
    /// Representation of a clip resource.
    /// </summary>
    internal class SerClip : SerResourceBase, ISerClip
    {
        #region Properties

        /// <summary>
        /// The setters are private but marked with JsonProperty, so Json.NET can still fill them
        /// during deserialization while callers cannot change them.
        /// </summary>
        [JsonProperty(PropertyName = "data_source_id")]
        public string DataSourceID
        {
            get;
            private set;
        }

        [JsonProperty(PropertyName = "data_source_name")]
        public string DataSourceName
        {
            get;
            private set;
        }

        /// <summary>
        /// Times are kept as the server's strings. AddBookmarkAsync relies on exact string matches
        /// of this kind rather than on parsed DateTime values.
        /// </summary>
        [JsonProperty(PropertyName = "start_time")]
        public string StartTime
        {
            get;
            private set;
        }

        [JsonProperty(PropertyName = "end_time")]
        public string EndTime
        {
            get;
            private set;
        }

        [JsonProperty(PropertyName = "event")]
        public string Event
        {
            get;
            private set;
        }

        [JsonProperty(PropertyName = "priority")]
        public string Priority
        {
            get;
            private set;
        }

        [JsonProperty(PropertyName = "type")]
        public string MediaType
        {
            get;
            private set;
        }

        [JsonProperty(PropertyName = "framerate")]
        public string Framerate
        {
            get;
            private set;
        }

        [JsonProperty(PropertyName = "data_storage_id")]
        public string DataStorageID
        {
            get;
            private set;
        }

        [JsonProperty(PropertyName = "source_data_storage_id")]
        public string SourceDataStorageID
        {
            get;
            private set;
        }

         /// <summary>
         /// Starts as an empty list, so DataEncodingID and ClientChanged have something to
         /// enumerate even when the JSON has no data_interfaces key.
         /// </summary>
         [JsonProperty(PropertyName = "data_interfaces")]
        public IList<ISerDataInterface> DataInterfaces { get; private set; } = new List<ISerDataInterface>();

        /// <summary>
        /// Taken from the first data interface only. It is null when the list is null or empty, or
        /// when its first entry is null.
        /// </summary>
        public string DataEncodingID
        {
            get
            {
                return DataInterfaces?.FirstOrDefault()?.DataEncodingID;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Compares ten metadata fields by ordinal string value, and two nulls count as equal.
        /// DataInterfaces, DataEncodingID and Links are not part of the comparison.
        /// </summary>
        public bool Equals(ISerClip serClip)
        {
            if (serClip == null)
            {
                return false;
            }

            return string.Equals(DataSourceID, serClip.DataSourceID) &&
                    string.Equals(DataSourceName, serClip.DataSourceName) &&
                    string.Equals(StartTime, serClip.StartTime) &&
                    String.Equals(EndTime, serClip.EndTime) &&
                    String.Equals(Event, serClip.Event) &&
                    String.Equals(Priority, serClip.Priority) &&
                    String.Equals(MediaType, serClip.MediaType) &&
                    String.Equals(DataStorageID, serClip.DataStorageID) &&
                    String.Equals(SourceDataStorageID, serClip.SourceDataStorageID) &&
                    Framerate == serClip.Framerate;
        }

        /// <summary>
        /// This clip consists of audio. This utilizes the value of the MediaType
        /// </summary>
        public bool IsAudioMediaType
        {
            get
            {
                // An exact, case-sensitive lookup, so "Audio/Basic" or a null MediaType gives
                // false.
                return KNOWN_AUDIO_TYPES.Contains(MediaType);
            }
        }

        /// <summary>
        /// This clip consists of video. This utilizes the value of the MediaType
        /// </summary>
        public bool IsVideoMediaType
        {
            get
            {
                // The clip+json media type counts as video here, so a clip of that type reports
                // true.
                return KNOWN_VIDEO_TYPES.Contains(MediaType);
            }
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// The add-bookmark link from the most recent successful GetBookmarksAsync. It stays null
        /// until that call succeeds.
        /// </summary>
        string _addBookmarkLink;

        private static readonly List<string> KNOWN_AUDIO_TYPES = new List<string>()
        {
            "audio/basic",
            "audio/pcmu"
        };

        private static readonly List<string> KNOWN_VIDEO_TYPES = new List<string>()
        {
            "video/h264",
            "video/mp4",
            "application/vnd.dranetia.clip+json"
        };

        /// <summary>
        /// Relation keys used to look up hyperlinks in the inherited Links map.
        /// </summary>
        internal static class LinkKeys
        {
            internal const string SNAPSHOTS = "/dranetia/rel/snapshots";

            internal const string BOOKMARKS = "/dranetia/rel/bookmarks";
        }

        #endregion

        /// <summary>
        /// This will persist the provided bookmark to the server
        /// </summary>
        /// <param name="time">The time of the bookmark</param>
        /// <param name="description">The description of the bookmark</param>
        public async Task<ISerBookmark> AddBookmarkAsync(DateTime time, string description)
        {
            string timeString;

            // The query result is thrown away. The call is made only for its side effect of
            // filling _addBookmarkLink.
            if (_addBookmarkLink.IsNullOrEmpty())
                await GetBookmarksAsync(DateTime.Now, DateTime.Now.AddMinutes(-1));

            // The link is still empty if the clip has no bookmarks link, the query failed, or the
            // server sent no add link. This exception is thrown outside the try, so it reaches the
            // caller, while later failures return null instead.
            if (_addBookmarkLink.IsNullOrEmpty())
            {
                Log.Debug("No Add Bookmark Link available");
                throw new NotSupportedException("No Add Bookmark Link available");
            }

            try
            {
                // The same string is sent in the request and then used to find the created
                // bookmark, so both sides use one format.
                timeString = time.ToSerenityUTCString();
                SerNewBookmarkRequest bookmark = new SerNewBookmarkRequest(DataSourceID, timeString, description, null);

                var response = await Client.PostSerenityResourceAsync(_addBookmarkLink, bookmark);

                // A null or non-success response is logged and gives null rather than an
                // exception.
                if (response == null || !response.IsSuccessStatusCode)
                {
                    Log.Warn("AddBookmark Failed: " + response?.ReasonPhrase);
                    return null;
                }

                // Queries a two-minute window around the time, for example 10:00 gives 09:59 to
                // 10:01, and returns the first bookmark whose Time and Description equal what was
                // sent. If the server reformats either value, the result is null. A null
                // description or a null bookmark list throws here, the exception is caught, and
                // the method returns null.
                return (await GetBookmarksAsync(time.AddMinutes(-1), time.AddMinutes(1))).Where(bm => timeString.Equals(bm.Time) && description.Equals(bm.Description)).FirstOrDefault();
            }
            catch (Exception e)
            {
                // Any failure in the request or the lookup is logged and swallowed, so the caller
                // sees null.
                Log.DebugException(e);
            }

            return null;
        }

        /// <summary>
        /// Gets the list of bookmarks for this data_source_id
        /// </summary>
        /// <param name="rangeStart">The earliest bookmarks to get; if null, no start of the search range is sent</param>
        /// <param name="rangeEnd">The latest bookmarks to get; if null, no end of the search range is sent</param>
        /// <returns>The list of Bookmarks</returns>
        public async Task<IList<ISerBookmark>> GetBookmarksAsync(DateTime? rangeStart, DateTime? rangeEnd)
        {
            // Returns null when the clip has no bookmarks link, the request returns nothing, or
            // any step throws.
            string bookmarksLink;
            if (Links.TryGetValue(SerClip.LinkKeys.BOOKMARKS, out bookmarksLink))
            {
                try
                {
                    // Copies the defaults so the keys added below do not change the shared
                    // SerBookmarks.DefaultParams. If the defaults already held data_source_id, Add
                    // would throw, the exception would be caught, and the result would be null.
                    var queryDictionary = new Dictionary<string, string>(SerBookmarks.DefaultParams);
                    queryDictionary.Add("data_source_id", DataSourceID);
                    // A null bound is left out of the query entirely, so that side of the search
                    // range is open.
                    if(rangeStart != null)
                    {
                        queryDictionary.Add("search_start_time", ((DateTime)rangeStart).ToSerenityUTCString());
                    }

                    if(rangeEnd != null)
                    {
                        queryDictionary.Add("search_end_time", ((DateTime)rangeEnd).ToSerenityUTCString());
                    };

                    SerBookmarks bookmarks = await Client.GetSerenityResourceAsync<SerBookmarks>(bookmarksLink, queryDictionary);

                    if (bookmarks != null)
                    {
                        // save off the AddBookmarkLink
                        _addBookmarkLink = bookmarks.AddBookmarkLink;

                        List<ISerBookmark> convertedBookmarks = new List<ISerBookmark>();
                        // Each item is cast to SerBookmark and given this clip's Client, so later
                        // calls on a bookmark use the same connection.
                        foreach (SerBookmark bookmark in bookmarks.Items)
                        {
                            bookmark.Client = this.Client;
                            convertedBookmarks.Add(bookmark);
                        }

                        return convertedBookmarks;
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("Failed to get Bookmarks.", e);
                    // returning "null" indicates no bookmarks, so returning null is good here
                }
            }

            return null;
        }

        /// <summary>
        /// This will retrieve a snapshot (thumbnail) as close to the timestamp as available.
        /// </summary>
        /// <param name="timestamp">The desired time of the snapshot</param>
        /// <param name="width">The desired width of the snapshot</param>
        /// <returns>The snapshot or null</returns>
        public async Task<BitmapSource> GetSnapShotAsync(DateTime timestamp, int width)
        {
            try
            {
                // Local and Unspecified times are rejected. The ArgumentException is caught below,
                // so the caller gets null rather than an exception.
                if (timestamp.Kind != DateTimeKind.Utc)
                    throw new ArgumentException("timestamp.Kind must be DateTimeKind.Utc");

                SerByteArrayList byteArrays = null;
                string getLink;
                if (this.Links != null && this.Links.TryGetValue(LinkKeys.SNAPSHOTS, out getLink))
                {
                    Dictionary<string, string> queryDictionary = null;
                    // When width is zero or negative, no query parameters are sent at all,
                    // including the time window, and the server's defaults apply.
                    if (width > 0)
                    {
                        queryDictionary = new Dictionary<string, string>();
                        queryDictionary["start_time"] = timestamp.ToSerenityUTCString();
                        // Asks for a one-second window that starts at the timestamp, for example
                        // 12:00:00 to 12:00:01.
                        queryDictionary["end_time"] = timestamp.AddSeconds(1).ToSerenityUTCString();
                        queryDictionary["width"] = width.ToString();
                    }

                    byteArrays = await Client.GetSerenityMultipartImageAsync(getLink, queryDictionary);
                }

                // Only the first returned image is decoded, and any others are ignored.
                if (byteArrays != null && byteArrays.Count > 0)
                {
                    return CreateBitmap(byteArrays[0]);
                }
            }
            catch (Exception e)
            {
                Log.DebugException("Unable to get snapshots.", e);
            }

            return null;
        }

        /// <summary>
        /// This will retrieve a list of snapshots (thumbnails) for the clip in the specified time range.
        /// </summary>
        /// <param name="rangeStart">The start of time range to retrieve the snapshots</param>
        /// <param name="rangeEnd">The end of the time range to retrieve the snapshots</param>
        /// <param name="offset">The offset into the snapshots of the range</param>
        /// <param name="width">The desired width of the snapshots</param>
        /// <returns>A List of bitmaps of the snapshots, or null if none could be retrieved</returns>
        public async Task<List<BitmapSource>> GetSnapShotsAsync(DateTime rangeStart, DateTime rangeEnd, int offset, int width)
        {
            try
            {
                // The same UTC-only rule as GetSnapShotAsync. The exception falls to the general
                // catch, so the method returns null.
                if (rangeStart.Kind != DateTimeKind.Utc)
                    throw new ArgumentException("rangeStart.Kind must be DateTimeKind.Utc");

                if (rangeEnd.Kind != DateTimeKind.Utc)
                    throw new ArgumentException("rangeEnd.Kind must be DateTimeKind.Utc");

                SerByteArrayList byteArrays = null;
                string getLink;
                if (this.Links != null && this.Links.TryGetValue(LinkKeys.SNAPSHOTS, out getLink))
                {
                    Dictionary<string, string> queryDictionary = null;
                    // Offset, like the time range, is sent only when a positive width is given.
                    if (width > 0)
                    {
                        queryDictionary = new Dictionary<string, string>();
                        queryDictionary["start_time"] = rangeStart.ToSerenityUTCString();
                        queryDictionary["end_time"] = rangeEnd.ToSerenityUTCString();
                        queryDictionary["width"] = width.ToString();
                        queryDictionary["offset"] = offset.ToString();
                    }

                    byteArrays = await Client.GetSerenityMultipartImageAsync(getLink, queryDictionary);
                }

                if (byteArrays != null && byteArrays.Count > 0)
                {
                    List<BitmapSource> bitmaps = new List<BitmapSource>();

                    // Each image is decoded in its own try, so one bad image is skipped and the
                    // rest are kept. If every image fails, the list comes back empty rather than
                    // null.
                    foreach (var byteArray in byteArrays)
                    {
                        try
                        {
                            var snapshot = CreateBitmap(byteArray);
                            bitmaps.Add(snapshot);
                        }
                        catch (Exception ex)
                        {
                            Log.WarnException(ex);
                        }
                    }

                    return bitmaps;
                }
            }
            catch (SerenityException se)
            {
                // A 404 is logged as no snapshots for the range, and other HTTP failures are
                // logged with their codes. Both paths end with a null result.
                if (se.HttpCode == HttpStatusCode.NotFound)
                    Log.Debug($"Snapshots not found for \"{this.DataSourceID}\" from {rangeStart}-{rangeEnd}");
                else
                    Log.DebugException($"Failed to obtain a snapshot from \"{this.DataSourceID}\": {se.HttpCode} {se.Code}", se);
            }
            catch (Exception e)
            {
                Log.DebugException("Failed to get a list of snapshot for the clip in the specified range", e);
            }

            return null;
        }

        /// <summary>
        /// Decodes the image bytes. If the image has metadata but no DateTaken and the server sent
        /// an ImageTime, the metadata is cloned, because the decoded copy is frozen and cannot be
        /// edited. The clone gets the time in UTC as yyyy-MM-ddTHH:mm:ss, and the frame is rebuilt
        /// around it.
        /// </summary>
        private BitmapSource CreateBitmap(ISerByteArray bytes)
        {
            var frame = System.Windows.Media.Imaging.BitmapFrame.Create(new MemoryStream(bytes.Bytes), BitmapCreateOptions.DelayCreation, BitmapCacheOption.Default);
            var metadata = frame.Metadata as BitmapMetadata;
            if (metadata != null &&
                string.IsNullOrWhiteSpace(metadata.DateTaken) &&
                bytes.ImageTime.HasValue)
            {
                metadata = metadata.Clone();
                metadata.DateTaken = bytes.ImageTime.Value.ToUniversalTime().ToString("s");
                frame = BitmapFrame.Create(frame, frame.Thumbnail, metadata, frame.ColorContexts);
            }

            return frame;
        }

        /// <summary>
        /// Passes the new Client to each data interface, cast to SerDataInterface. A failed cast or
        /// a null list is logged and swallowed so that base.ClientChanged still runs.
        /// </summary>
        protected override void ClientChanged()
        {
            try
            {
                foreach (SerDataInterface datainterface in DataInterfaces)
                {
                    datainterface.Client = Client;
                }
            }
            catch(Exception e)
            {
                Log.DebugException(e);
            }

            base.ClientChanged();
        }
    }

    /// <summary>
    /// Contains the list of clips
    /// </summary>
    internal class SerClips : SerCollectionBase<SerClip>
    {
        /// <summary>
        /// This will contain a list of SerClip items to fill out the collection
        /// </summary>
        [JsonProperty(PropertyName = "clips")]
        public override List<SerClip> Items{ get; set; }
    }

    /// <summary>
    /// A generic base for collection responses that pairs the collection header with a typed Items
    /// list, which subclasses bind to their own JSON key.
    /// </summary>
    public class SerCollectionBase<T> : SerResourceBase, ISerCollectionBase
    {
        [JsonProperty(PropertyName = "collection_header")]
        public SerCollectionHeader CollectionHeader { get; set; }

        public virtual List<T> Items { get; set; }

        /// <summary>
        /// Untyped access to Items for ISerCollectionBase callers that do not know T.
        /// </summary>
        public IList GetItems()
        {
            return Items;
        }

        /// <summary>
        /// Checks the type relation before converting, so SerCollectionBase&lt;SerClip&gt; can
        /// produce ISerClip items, while an unrelated interface throws at once. The result is null
        /// when Items is null.
        /// </summary>
        public List<TInterface> ToListOfInterfaces<TInterface>() where TInterface : class
        {
            if (!typeof(TInterface).IsAssignableFrom(typeof(T)))
            {
                throw new InvalidOperationException("Cannot convert " + typeof(T).Name + " to " + typeof(TInterface).Name);
            }

            return Items?.ConvertAll(item => item as TInterface);
        }

        /// <summary>
        /// The base runs first, and then the Client is passed on to each item that is a
        /// SerResourceBase. Items of other types, such as raw JSON tokens, are skipped.
        /// </summary>
        protected override void ClientChanged()
        {
            base.ClientChanged();

            Items?.OfType<SerResourceBase>().ForEach(item => item.Client = Client);
        }
    }

    /// <summary>
    /// Class that represents a Data Object resource
    /// </summary>
    public class SerDataObject : ModifiableResource, ISerDataObject
    {
        #region Properties

        [JsonProperty("client_type")]
        public string ClientType { get; set; }

        [JsonProperty("data")]
        public string Data { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// A backing field so the Owner setter can normalize the value before storing it.
        /// </summary>
        protected string _owner;
        /// <summary>
        /// Matches the JSON key of ClientType.
        /// </summary>
        public const string CLIENT_TYPE_FIELD = "client_type";

        [JsonProperty("owner")]
        public virtual string Owner
        {
            get
            {
                return _owner;
            }

            set
            {
                // Normalized on every set, deserialization included, so reading Owner never shows
                // the raw value.
                _owner = LocalizeOwner(value);
            }
        }

        /// <summary>
        /// Returns the contents of the "Data" field as a ISerClientDataObject
        /// </summary>
        /// <returns></returns>
        public ISerClientDataObject GetClientDataObject()
        {
            return SerClientDataObject.ParseDataObject(this);
        }

        /// <summary>
        /// The edit body carries only Data, so changes to other fields are not sent by an edit.
        /// </summary>
        protected override object GetEditResource()
        {
            return new SerPatchDataObjectRequest(Data);
        }
        #endregion

        #region Helpers

        private string LocalizeOwner(string owner)
        {
            if (string.IsNullOrEmpty(owner))
            {
                return owner;
            }

            //Only Serenity users needs to have the "@x.y.z" updated, so if no "@" exists assume a local user.
            if (owner.LastIndexOf('@') == -1)
            {
                return owner = owner + "@LOCAL";
            }
            return owner;
        }

        #endregion

        /// <summary>
        /// Filled from the response's "_embedded" object, which can carry the owner's user
        /// resource.
        /// </summary>
        [JsonProperty(PropertyName = "_embedded")]
        public SerDataObjectEmbeddedResources EmbeddedResources { get; set; }

        #region Member Variables

        /// <summary>
        /// Uses the same relation string that SerDataObjectEmbeddedResources uses as its JSON key
        /// for the embedded user.
        /// </summary>
        internal static class LinkKeys
        {
            public const string USER = "/dranetia/rel/user";
        }
        #endregion
    }
    
    /// <summary>
    /// Holds only the embedded user object from a data object's "_embedded" section.
    /// </summary>
    public class SerDataObjectEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/user")]
        public SerUser User { get; set; }
    }
}
