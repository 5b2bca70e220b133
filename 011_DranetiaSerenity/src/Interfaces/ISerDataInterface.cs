/*
 * One stream interface of a data source: endpoint, protocol, multicast flag, encoding id, ordinal,
 * transcoding flag, render type and overlays. Format, frame rate and bitrate can be set, and all
 * three are nullable. CreateMjpegDataSession returns an ISerDataSession built from an
 * ISerNewMjpegDataSession request.
 */
using Dranetia.Serenity.Enums;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerDataInterface
    {
        string EndPoint { get; }

        bool IsMulticast { get; }

        StreamProtocol Protocol { get; }

        /// <summary>
        /// True Pixel Resolution, Horizontal
        /// </summary>
        int? XResolution { get; }

        /// <summary>
        /// True Pixel Resolution, Vertical
        /// </summary>
        int? YResolution { get; }

        double? Framerate { get; set; }

        StreamFormat? Format { get; set; }

        int? Bitrate { get; set; }

        string DataEncodingID { get; }

        StreamOrdinal Ordinal { get; }

        /// <summary>
        /// Read-only, so whether the stream is transcoded cannot be changed through this interface.
        /// </summary>
        bool IsTranscoded { get; }

        IList<OverlayType> Overlays { get; }

        Task<ISerDataSession> CreateMjpegDataSession(ISerNewMjpegDataSession newDataSession);

        RenderType RenderType { get; }
    }
}
