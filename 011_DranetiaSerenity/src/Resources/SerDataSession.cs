/*
 * Holds one stream session's settings as the server reports them and follows its links on demand.
 * The data source and user are fetched when asked for. A single JPEG frame is read from the data
 * link and decoded to a BitmapImage. GoLiveAsync clears the playback time on the server, and
 * Refresh copies the settings and Links from a fresh read of the session.
 */
using Functional.Option;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Imaging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using System;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A stream session of a data interface (an MJPEG session): where it reads from, at what speed
    /// and size, and the link of its frames.
    /// </summary>
    internal class SerDataSession : ModifiableResource, ISerDataSession
    {
        /// <summary>
        /// Link relation names looked up with HasLink and GetLink; the server must use these exact
        /// strings.
        /// </summary>
        internal static class LinkKeys
        {
            internal const string DATA = "/dranetia/rel/data";
            internal const string DATA_SOURCE = "/dranetia/rel/data_source";
            internal const string USER = "/dranetia/rel/user";
        }

        [JsonProperty(PropertyName = "id")]
        public string ID { get; private set; }

        [JsonProperty(PropertyName = "quality")]
        public int? Quality { get; set; }

        [JsonProperty(PropertyName = "speed")]
        public double? Speed { get; set; }

        [JsonProperty(PropertyName = "time")]
        public DateTime? Time { get; set; }

        [JsonProperty(PropertyName = "x_resolution")]
        public int? XResolution { get; set; }

        [JsonProperty(PropertyName = "y_resolution")]
        public int? YResolution { get; set; }

        [JsonProperty(PropertyName = "data_interface")]
        [JsonConverter(typeof(SerDataInterfaceConverter))]
        public ISerDataInterface DataInterface { get; private set; }

        /// <summary>
        /// A new Uri is built on each read. RelativeOrAbsolute accepts a relative href as well as a
        /// full one. The value is null when the session carries no data link.
        /// </summary>
        [JsonIgnore]
        public Uri DataLink => HasLink(LinkKeys.DATA) ? new Uri(GetLink(LinkKeys.DATA).Value, UriKind.RelativeOrAbsolute) : null;

        /// <summary>
        /// True when the session streams from now rather than from a recorded time.
        /// </summary>
        [JsonIgnore]
        public bool IsLive { get; internal set; }

        public async Task<ISerDataSource> GetDataSourceAsync()
        {
            // The fetched resource is cast to the interface, and ValueOrDefault turns an absent
            // result into null.
            return (await ActOnOptionalLinkAsync(LinkKeys.DATA_SOURCE,
                async link => (ISerDataSource)await Client.GetSerenityResourceAsync<SerDataSource>(link))).ValueOrDefault;
        }

        public async Task<Option<ISerUser>> GetUserAsync()
        {
            // The user, which may be null, is wrapped with Option.Create so callers get an Option
            // rather than a bare null.
            var user = (await ActOnOptionalLinkAsync(LinkKeys.USER,
                async link => (ISerUser)await Client.GetSerenityResourceAsync<SerUser>(link))).ValueOrDefault;
            return Option.Create(user);
        }

        /// <summary>
        /// Moves the session to live: the time is cleared and saved.
        /// </summary>
        public async Task GoLiveAsync()
        {
            // Time is cleared locally before the save, and the body sends an explicit null time.
            // IsLive follows only the response's success, so a failed save leaves Time cleared
            // locally while IsLive is false.
            Time = null;
            var response = await SaveAsyncCore(new { time = (DateTime?)null }, false);
            IsLive = response.IsSuccess;
        }

        public async Task<BitmapImage> GetJpegFrame()
        {
            var link = GetLink(LinkKeys.DATA);
            if (!link.HasValue)
            {
                return null;
            }

            try
            {
                // The frame is requested as an image response and read as raw bytes, which the
                // converter decodes into a BitmapImage.
                var frame = await Client.GetSerenityResourceAsync<SerByteArray>(link.Value, null, ResponseType.IMAGE, false, false);
                return new BytesToBitmapImageConverter().Convert(frame.Bytes);
            }
            catch (Exception ex)
            {
                // Any failure, whether the request or the decoding, is logged at debug level and
                // yields null, like a missing data link.
                Log.DebugException($"Reading a frame of data session {ID} failed.", ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the session again and takes over its settings.
        /// </summary>
        public async Task Refresh()
        {
            // There is no try here, so an exception from GetSelf reaches the caller. ID,
            // DataInterface and IsLive are not copied from the fresh read.
            var fresh = await GetSelf<SerDataSession>();
            Quality = fresh.Quality;
            Speed = fresh.Speed;
            Time = fresh.Time;
            XResolution = fresh.XResolution;
            YResolution = fresh.YResolution;
            Links = fresh.Links;
        }
    }
}
