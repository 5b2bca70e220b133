/*
 * Sends a PATCH through a client from HttpClientFactory to an HttpListener on a free loopback
 * port. A server task takes exactly one request, records its method, path and body joined by
 * spaces, and answers 204. The test checks both the status the client receives and what the server
 * saw.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Networking;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class NetworkingTests
    {
        [Fact]
        public async Task FactoryClientSendsPatchWithItsBodyToTheServer()
        {
            // Binding to port 0 lets the operating system choose an unused port, which is read and
            // then released for the listener.
            var port = FreePort();
            var prefix = $"http://127.0.0.1:{port}/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();

                var serverSide = Task.Run(async () =>
                {
                    var context = await listener.GetContextAsync();
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    var seen = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + body;
                    context.Response.StatusCode = 204;
                    // Closing the response sends the 204 to the client.
                    context.Response.Close();
                    return seen;
                });

                using (var client = new HttpClientFactory().GetClient("site-1"))
                {
                    var response = await client.PatchAsync(new Uri(prefix + "devices/7"), new StringContent("{\"name\":\"cam\"}", Encoding.UTF8, "application/json"));

                    Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
                }

                // The server built its string before closing the response, so awaiting it after
                // the client is disposed still returns what it saw.
                Assert.Equal("PATCH /devices/7 {\"name\":\"cam\"}", await serverSide);
            }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
