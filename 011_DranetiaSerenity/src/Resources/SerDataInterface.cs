/*
 * Describes one stream endpoint deserialized from JSON, with its protocol, resolution, frame rate,
 * format, bitrate and encoding. After deserialization the endpoint falls back to the endpoint link
 * and the links are dropped. Reading EndPoint later turns a relative endpoint into an absolute URI
 * built from the client's address, port and SSL flag, and stores that result.
 * CreateMjpegDataSession posts session parameters to the stored endpoint, but only for MJPEG
 * interfaces.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
	internal class SerDataInterface : SerResourceBase, ISerDataInterface
	{
		#region Properties

		private string _endPoint;

		[JsonProperty(PropertyName = "endpoint")]
		public string EndPoint
		{
			get
			{
				// This rewrites only a non-empty value that has no scheme separator, and only when
				// a client is attached. The result is written back, so later reads skip the
				// rebuild and return the absolute form.
				if (_endPoint.HasValue() && !_endPoint.Contains("://") && Client != null)
				{
					// For example, a client with SSL set gives "https" and one without gives
					// "http".
					var protocol = Client.SSL ? "https" : "http";
					_endPoint = UriHelper.BuildUriFromPartial(_endPoint, Client.IP, protocol, Client.Port).ToString();
				}

				return _endPoint;
			}
			set { _endPoint = value; }
		}

		[JsonProperty(PropertyName = "multicast")]
		public bool IsMulticast { get; set; }

		[JsonProperty(PropertyName = "protocol")]
		public StreamProtocol Protocol { get; set; }

		[JsonProperty(PropertyName = "x_resolution")]
		public int? XResolution { get; set; }

		[JsonProperty(PropertyName = "y_resolution")]
		public int? YResolution { get; set; }

		[JsonProperty(PropertyName = "framerate")]
		public double? Framerate { get; set; }

		[JsonProperty(PropertyName = "format")]
		public StreamFormat? Format { get; set; }

		[JsonProperty(PropertyName = "bitrate")]
		public int? Bitrate { get; set; }

		[JsonProperty(PropertyName = "data_encoding_id")]
		public string DataEncodingID { get; set; }

		public StreamOrdinal Ordinal
		{
			get
			{
				if (DataEncodingID == null)
				{
					return StreamOrdinal.Unknown;
				}

				// This looks for the enum member whose name equals the ID, ignoring case.
				// Enum.Parse then gets that exact name, and an ID with no matching name gives
				// Unknown.
				var dataEncodingId =
					Enum.GetNames(typeof(StreamOrdinal))
						.FirstOrDefault(p => DataEncodingID.Equals(p, StringComparison.InvariantCultureIgnoreCase));

				return dataEncodingId == null
					? StreamOrdinal.Unknown
					: (StreamOrdinal)Enum.Parse(typeof(StreamOrdinal), dataEncodingId);
			}
		}

		[JsonProperty(PropertyName = "transcoded")]
		public bool IsTranscoded { get; set; }

		/// <summary>
		/// Through the interface, a "transcode" substring in DataEncodingID also counts as
		/// transcoded. A null DataEncodingID adds nothing to IsTranscoded.
		/// </summary>
		bool ISerDataInterface.IsTranscoded => IsTranscoded || DataEncodingID?.Contains("transcode", StringComparison.InvariantCultureIgnoreCase) == true;

		[JsonProperty(PropertyName = "overlays")]
		public IList<OverlayType> Overlays { get; } = new List<OverlayType>();

		[JsonProperty(PropertyName = "render_type")]
		public RenderType RenderType { get; set; } = RenderType.Standard;

		#endregion

		#region Public functions

		public async Task<ISerDataSession> CreateMjpegDataSession(ISerNewMjpegDataSession newDataSessionParams)
		{
			Log.Debug($"Creating mjpeg session-{newDataSessionParams}");

			// Any other protocol throws before a request is sent.
			if (Protocol != StreamProtocol.MJPEG)
			{
				throw new InvalidOperationException($"Can't start session with {Protocol} protocol.");
			}

			// This posts to the backing field, not the EndPoint getter. The field holds an
			// absolute URI only if EndPoint or ToString has already been read.
			var session = await Client.PostAndGetSerenityResourceAsync<ISerNewMjpegDataSession, SerDataSession>(
				_endPoint,
				newDataSessionParams,
				discardBlankList: true,
				useGetSerenity: true);

			// A null time specifies start streaming from "now", a non-null value requests starting at the given timestamp
			session.IsLive = !newDataSessionParams.Time.HasValue;

			return session;
		}

		public override string ToString()
		{
			// This reads EndPoint, so logging an instance can also resolve and cache the absolute
			// endpoint.
			return $"[{Protocol} {XResolution}x{YResolution} {Framerate}fps {DataEncodingID} {EndPoint}]";
		}

		#endregion

		#region Protected members

		protected override void OnDeserialized()
		{
			// An endpoint given directly in the JSON takes precedence over the link.
			if (!_endPoint.HasValue())
			{
				_endPoint = GetLink(LinkKeys.ENDPOINT).ValueOrDefault;
			}

			// The links are not kept once the endpoint has been taken from them.
			Links = null;
		}

		#endregion

		internal static class LinkKeys
		{
			public const string ENDPOINT = "/dranetia/rel/endpoint";
		}
	}
}
