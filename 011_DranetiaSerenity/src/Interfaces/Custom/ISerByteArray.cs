using System;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Bytes and ContentType travel together, so ContentType should describe Bytes. ImageTime is
    /// nullable and null when the capture time is not known.
    /// </summary>
    public interface ISerByteArray
    {
        /// <summary>
        /// Gets or sets the snapshot bytes.
        /// </summary>
        byte[] Bytes { get; set; }

        /// <summary>
        /// Gets or sets As we have move to a client side 360 multi snapshot technique using ISerByteArray but 
        /// need to know the image time to add the watermark.
        /// </summary>
        DateTime? ImageTime { get; set; }

        /// <summary>
        /// Gets or sets the content type.
        /// </summary>
        string ContentType { get; set; }
    }
}
