/*
 * Represents a map drawing on the server and works through its links. Markers are listed page by
 * page, fetched one at a time, or added by posting a new one and reading it back from the Location
 * header. The background image is uploaded from a file, with a media type chosen from
 * DrawingImageType, or downloaded to a path. Refresh copies fields and Links from a fresh read,
 * and GetEditResource decides which fields an edit sends.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A map (drawing) with its image and the markers placed on it.
    /// </summary>
    public class SerDrawing : ModifiableResource, ISerDrawing
    {
        /// <summary>
        /// Link relation names of a drawing. MARKERS serves both for listing markers and, with an
        /// id appended, for reading a single one.
        /// </summary>
        internal static class LinkKeys
        {
            internal const string MARKERS = "/dranetia/rel/markers";
            internal const string ADD_MARKER = "/dranetia/rel/add_marker";
            internal const string IMAGE = "/dranetia/rel/image";
        }

        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The server sends a MIME type string, and the converter maps it to DrawingImageType.
        /// </summary>
        [JsonProperty(PropertyName = "image_type")]
        [JsonConverter(typeof(MimeTypeToDrawingImageTypeConverter))]
        public DrawingImageType ImageType { get; set; }

        [JsonProperty(PropertyName = "last_modified")]
        public DateTime? LastModified { get; set; }

        [JsonProperty(PropertyName = "provider")]
        public string Provider { get; set; }

        [JsonProperty(PropertyName = "show_camera_numbers")]
        public bool? ShowCameraNumbers { get; set; }

        /// <summary>
        /// Held as unsigned integers. How they split into colour channels is up to the code that
        /// draws the map.
        /// </summary>
        [JsonProperty(PropertyName = "background_color")]
        public uint? BackgroundColor { get; set; }

        [JsonProperty(PropertyName = "camera_number_color")]
        public uint? CameraNumberColor { get; set; }

        [JsonProperty(PropertyName = "marker_size")]
        public int? MarkerSize { get; set; }

        public async Task<ISerMarker> AddMarker(SerNewMarker newMarker)
        {
            // A missing add_marker link makes ValueOrDefault return null, so callers cannot tell
            // it apart from a post without a Location.
            return (await ActOnOptionalLinkAsync(LinkKeys.ADD_MARKER, async link =>
            {
                // throwIfFailed is set on this post.
                var response = await Client.PostSerenityResourceAsync(link, newMarker, throwIfFailed: true);
                var location = response.Headers.Location?.ToString();
                // The marker is re-read from the Location header with useCache false, so the
                // result is the server's stored marker rather than the posted body. Without a
                // Location header the result is null.
                return location == null ? null : (ISerMarker)await Client.GetSerenityResourceAsync<SerMarker>(location, useCache: false);
            })).ValueOrDefault;
        }

        /// <summary>
        /// Sends the image file with the media type of imageType.
        /// </summary>
        public async Task<SerenityResponse> SetImage(string fileName, DrawingImageType imageType)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.IMAGE, async link =>
            {
                try
                {
                    // The whole file is read into memory before sending. A missing or unreadable
                    // file throws here and is caught below.
                    var content = new ByteArrayContent(File.ReadAllBytes(fileName));
                    content.Headers.ContentType = new MediaTypeHeaderValue(ToMediaType(imageType));
                    // The raw post response is wrapped in a successful SerenityResponse.
                    return new SerenityResponse(true, null, await Client.PostSerenityDataAsync(link, content));
                }
                catch (Exception ex)
                {
                    // Any exception, from file reading or from the post, becomes a failed response
                    // carrying the exception instead of being thrown.
                    Log.DebugException($"Setting the image of drawing {Name} failed.", ex);
                    return new SerenityResponse(false, ex);
                }
            })).ValueOr(new SerenityResponse(false) { Message = $"The drawing has no {LinkKeys.IMAGE} link." });
        }

        public Task DownloadImage(string path, SerDownloadCallbacks downloadCallbacks)
        {
            // This uses the required-link helper, unlike the other link methods here, and returns
            // true only because the delegate must produce a value.
            return ActOnRequiredLinkAsync(LinkKeys.IMAGE, async link =>
            {
                await Client.DownloadSerenityResourceAsync(link, null, path, downloadCallbacks);
                return true;
            });
        }

        public async Task<IList<ISerMarker>> GetMarkers(PageCallback<ISerMarker> pageCallback = null, bool allowCache = false, IDictionary<string, string> queryParams = null)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.MARKERS, async link =>
            {
                // The pager is given the inverse of allowCache, so the default of false passes
                // true. It pages through every marker, calling pageCallback per page if one is
                // given.
                var pager = new RequestPager<SerMarker, ISerMarker, SerMarkers>(Client, link, queryParams, !allowCache, pageCallback);
                // The concrete markers are cast to the interface and copied into a new list. A
                // missing markers link yields an empty list rather than null.
                return (IList<ISerMarker>)(await pager.PageAllData()).Cast<ISerMarker>().ToList();
            })).ValueOr(new List<ISerMarker>());
        }

        public async Task<ISerMarker> GetMarker(string id)
        {
            // The id is appended as a path segment. For example, a markers link ending in /markers
            // and id 7 read /markers/7. The read bypasses the cache.
            return (await ActOnOptionalLinkAsync(LinkKeys.MARKERS,
                async link => (ISerMarker)await Client.GetSerenityResourceAsync<SerMarker>($"{link}/{id}", useCache: false))).ValueOrDefault;
        }

        /// <summary>
        /// Reads the drawing again and takes over its fields and links.
        /// </summary>
        public async Task<bool> Refresh()
        {
            try
            {
                // Errors are caught and reported as false, so callers check the result instead of
                // catching. ID and ImageType come back from the server; only ID is left unchanged.
                var fresh = await GetSelf<SerDrawing>();
                Name = fresh.Name;
                ImageType = fresh.ImageType;
                LastModified = fresh.LastModified;
                Provider = fresh.Provider;
                ShowCameraNumbers = fresh.ShowCameraNumbers;
                BackgroundColor = fresh.BackgroundColor;
                CameraNumberColor = fresh.CameraNumberColor;
                MarkerSize = fresh.MarkerSize;
                Links = fresh.Links;
                return true;
            }
            catch (Exception ex)
            {
                Log.DebugException($"Refreshing drawing {Name} failed.", ex);
                return false;
            }
        }

        /// <summary>
        /// The number of markers that stand for a data source.
        /// </summary>
        public async Task<int> GetCountOfCameras()
        {
            // Fetches every marker, without cache by default, and counts those whose ResourceRef
            // type is "DataSource", ignoring case. Markers without a ResourceRef do not count. For
            // example, the types "DataSource", "datasource" and "Door" give 2.
            return (await GetMarkers()).Count(m => string.Equals(m.ResourceRef?.Type, "DataSource", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Only the name and the display settings are sent on save. ImageType, Provider and
        /// LastModified are never part of an edit body.
        /// </summary>
        protected override object GetEditResource() => new
        {
            name = Name,
            show_camera_numbers = ShowCameraNumbers,
            background_color = BackgroundColor,
            camera_number_color = CameraNumberColor,
            marker_size = MarkerSize
        };

        private static string ToMediaType(DrawingImageType imageType)
        {
            // Maps the image kind to the Content-Type header of the upload. Any value not listed
            // falls back to application/octet-stream.
            switch (imageType)
            {
                case DrawingImageType.Jpeg:
                    return "image/jpeg";
                case DrawingImageType.Png:
                    return "image/png";
                case DrawingImageType.Dwg:
                    return "image/x-dwg";
                case DrawingImageType.Geodatabase:
                    return "application/x-esri-gdb";
                default:
                    return "application/octet-stream";
            }
        }
    }

    /// <summary>
    /// A page of markers, read from the "markers" key.
    /// </summary>
    internal class SerMarkers : SerCollectionBase<SerMarker>
    {
        [JsonProperty(PropertyName = "markers")]
        public override List<SerMarker> Items { get; set; }
    }

    /// <summary>
    /// A marker to place on a drawing.
    /// </summary>
    public class SerNewMarker : SerResourceBase
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "layer_name")]
        public string LayerName { get; set; }

        /// <summary>
        /// A null direction is left out of the JSON entirely.
        /// </summary>
        [JsonProperty(PropertyName = "direction", NullValueHandling = NullValueHandling.Ignore)]
        public float? Direction { get; set; }

        [JsonProperty(PropertyName = "resource_ref")]
        public SerResourceRef ResourceRef { get; set; }

        /// <summary>
        /// X and Y are not nullable, so they are always sent, as 0 when unset.
        /// </summary>
        [JsonProperty(PropertyName = "x")]
        public float X { get; set; }

        [JsonProperty(PropertyName = "y")]
        public float Y { get; set; }
    }
}
