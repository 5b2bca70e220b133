/*
 * Wraps a response body together with two values read from its HTTP content headers: the UTC
 * capture time from an "Image-Time" header and the media type. Header problems never fail
 * construction; they are logged and leave the matching property null.
 */
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces.Custom;
using System;
using System.Linq;
using System.Net.Http.Headers;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerByteArray : ISerByteArray
    {
        public SerByteArray(byte[] bytes, HttpContentHeaders headers)
        {
            Bytes = bytes;

            // With null headers only Bytes is set; ImageTime and ContentType stay null.
            if (headers != null)
            {
                if (headers.Contains("Image-Time"))
                {
                    try
                    {
                        var imageTimeCollection = headers.GetValues("Image-Time");
                        if (imageTimeCollection != null)
                        {
                            var imageTimeString = imageTimeCollection.FirstOrDefault();
                            // Only the first Image-Time value is used, and blank values are
                            // skipped without a log entry.
                            if (!string.IsNullOrWhiteSpace(imageTimeString))
                            {
                                DateTime imageTime;
                                // TryParse reads the string with the current culture; a string
                                // without an offset has unspecified kind, which ToUniversalTime
                                // treats as local time.
                                if (DateTime.TryParse(imageTimeString, out imageTime))
                                {
                                    // ImageTime should be in Utc format
                                    ImageTime = imageTime.ToUniversalTime(); //convert to Utc format as required
                                }
                                else
                                {
                                    Log.WarnFormat1("SerByteArray failed to parse Image-Time header field: {0}", imageTimeString);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.DebugException("SerByteArray :Failed to set ImageTime property", ex);
                    }
                }

                if (headers.ContentType != null)
                {
                    // MediaType drops parameters, so "text/plain; charset=utf-8" yields
                    // "text/plain".
                    ContentType = headers.ContentType.MediaType;
                }
            }
        }

        public byte[] Bytes { get; set; }
        public DateTime? ImageTime { get; set; }
        public string ContentType { get; set; }
    }
}
