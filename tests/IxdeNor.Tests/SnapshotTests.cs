using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using IxdeNor.Services.VxSdk.Types;
using Xunit;

namespace IxdeNor.Tests
{
    public class SnapshotTests
    {
        [Fact]
        public async Task SnapshotsOfTheWindowAreCutFromTheMultipartAnswer()
        {
            var port = FreePort();
            var endpoint = $"http://127.0.0.1:{port}/snapshots/";
            var now = DateTime.UtcNow;
            var start = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc).AddMinutes(-30);
            VxServer.Seed(new object[0], endpoint);
            var vxSdk = VxServer.NewService();
            await vxSdk.Login(new VxInfo { Host = "127.0.0.1", Username = VxServer.User, Password = VxServer.Password });

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(endpoint);
                listener.Start();
                var served = Serve(listener, start);

                var snapshots = await vxSdk.GetSnapshots("cam-1", start, start.AddSeconds(1.5));

                Assert.Same(served, await Task.WhenAny(served, Task.Delay(5000)));
                Assert.Equal("b3BlcmF0b3I=", await served);
                Assert.Equal(new[] { "frame1", "frame2" }, snapshots.Images.ConvertAll(b => Encoding.ASCII.GetString(b)));
                Assert.Equal(1000, snapshots.DelayMs);
            }
        }

        /// <summary>
        /// Answers one request with four JPEG parts one second apart, the first before the window
        /// and the last after it; returns the user header of the request.
        /// </summary>
        private static async Task<string> Serve(HttpListener listener, DateTime start)
        {
            var context = await listener.GetContextAsync();
            var body = new StringBuilder();
            for (var i = 0; i < 4; i++)
            {
                var time = start.AddSeconds(i - 1).ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
                body.Append($"--frame\r\nContent-Type: image/jpeg\r\nImage-Time: {time}\r\n\r\nframe{i}\r\n");
            }
            body.Append("--frame--\r\n");

            var bytes = Encoding.ASCII.GetBytes(body.ToString());
            context.Response.ContentType = "multipart/mixed; boundary=frame";
            context.Response.ContentLength64 = bytes.Length;
            await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            context.Response.Close();
            return context.Request.Headers["X-Serenity-User"];
        }

        private static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }
    }
}
