// Part of the video server stand-in: a clip's JPEG snapshots ("{clip}/snapshots"), in one multipart answer.
// The first is taken at start_time (else the clip's start); with an offset of n seconds one more follows every
// n seconds while before end_time (else the clip's end); without an offset the first is the only one. Each part
// is a blank JPEG of the width asked for (640 without one; 16:9) with its time in the header Image-Time.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;

namespace SerenityServer
{
    public static class Snapshots
    {
        public const string Boundary = "snapshot";

        public static byte[] Multipart(JObject clip, NameValueCollection query)
        {
            var start = query["start_time"] != null ? Parse(query["start_time"]) : ((DateTime)clip["start_time"]).ToUniversalTime();
            var end = query["end_time"] != null ? Parse(query["end_time"]) : ((DateTime)clip["end_time"]).ToUniversalTime();
            var step = TimeSpan.FromSeconds(int.TryParse(query["offset"], out var offset) ? offset : 0);
            var width = int.TryParse(query["width"], out var w) && w > 0 ? w : 640;
            var jpeg = BlankJpeg(width, Math.Max(1, width * 9 / 16));
            using (var body = new MemoryStream())
            {
                var time = start;
                do
                {
                    Write(body, $"--{Boundary}\r\nContent-Type: image/jpeg\r\nImage-Time: {time.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture)}\r\n\r\n");
                    body.Write(jpeg, 0, jpeg.Length);
                    Write(body, "\r\n");
                    time += step;
                }
                while (step > TimeSpan.Zero && time < end);

                Write(body, $"--{Boundary}--\r\n");
                return body.ToArray();
            }
        }

        private static DateTime Parse(string time)
        {
            return DateTime.Parse(time, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        private static byte[] BlankJpeg(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        private static void Write(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
