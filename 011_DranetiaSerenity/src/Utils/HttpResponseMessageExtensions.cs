/*
 * Helpers that inspect or read an HttpResponseMessage: one checks the content media type, the
 * other reads the body and deserializes it into a multi-status object. Both swallow exceptions and
 * report failure through their return value instead.
 */
using Functional.Option;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources;

using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Utils
{
    public static class HttpResponseMessageExtensions
    {
        public static bool IsJpegContent(this HttpResponseMessage response)
        {
            bool isJpeg = false;
            // A missing Content or ContentType throws here and is caught, so such responses count
            // as not JPEG; the comparison is exact, so "image/JPEG" is also false.
            try
            {
                isJpeg = response.Content.Headers.ContentType.MediaType != null &&
                         response.Content.Headers.ContentType.MediaType == "image/jpeg";
            }
            catch (Exception)
            {
                //ignore
                isJpeg = false;
            }

            return isJpeg;
        }

        /// <summary>
        /// Read the content of an <see cref="HttpResponseMessage"/> as a <see cref="SerMultiStatus"/>.
        /// </summary>
        /// <param name="response"></param>
        /// <param name="serializer"></param>
        /// <returns></returns>
        internal static async Task<Option<SerMultiStatus>> AsMultiStatus(this HttpResponseMessage response, ISerenitySerializer serializer)
        {
            // The body is read as a string and handed to the given serializer; any failure in
            // reading or deserializing is logged at debug level and ends as Option.None.
            try
            {
                var xml = await response.Content.ReadAsStringAsync();
                return serializer.DeserializeSerenityObject<SerMultiStatus>(xml);
            }
            catch (JsonSerializationException ex)
            {
                Log.DebugException("Could not deserialize multi status response.", ex);
            }
            catch (Exception ex)
            {
                Log.DebugException("Unexpected failure to read response as multi-status.", ex);
            }

            return Option.None;
        }
    }
}
