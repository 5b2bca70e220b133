using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using IxdeNor.Services.VxSdk.Types;
using SerenityServer;
using Xunit;

namespace IxdeNor.Tests
{
    public class SnapshotTests
    {
        [Fact]
        public async Task TheClipsSnapshotEndpointGivesOneSnapshotPerSecondOfTheWindow()
        {
            var port = FreePort();
            var now = DateTime.UtcNow;
            // The current time is cut to whole seconds and moved back 30 minutes. A 20-second
            // window from there should give 20 images, 1000 ms apart.
            var start = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc).AddMinutes(-30);
            using (var server = new VideoServer(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "serenity-data.json")))
            {
                server.Start();
                // No events are seeded. The second argument points snapshot requests at clip c-1
                // on this test's server.
                VxServer.Seed(new object[0], $"http://127.0.0.1:{port}/clips/c-1/snapshots");
                var vxSdk = VxServer.NewService();
                await vxSdk.Login(new VxInfo { Host = "127.0.0.1", Username = VxServer.User, Password = VxServer.Password });

                var snapshots = await vxSdk.GetSnapshots("cam-1", start, start.AddSeconds(20));

                Assert.Equal(20, snapshots.Images.Count);
                Assert.Equal(1000, snapshots.DelayMs);
            }
        }

        /// <summary>
        /// Port 0 lets the operating system pick a free port, and the listener is stopped so the
        /// server can bind it.
        /// </summary>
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
