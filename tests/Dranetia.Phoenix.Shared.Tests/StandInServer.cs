using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using HttpClientFactory = Dranetia.Phoenix.Common.Networking.HttpClientFactory;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Transport;
using SerenityServer;
using Xunit;

// One test class at a time: Mono's configuration reader is not safe when two threads read it first at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dranetia.Phoenix.Shared.Tests
{
    /// <summary>
    /// The video-server stand-in with its seed data, on a free port of 127.0.0.1; each test gets its own.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        public StandInServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new VideoServer(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "serenity-data.json"));
            Server.Start();
        }

        public VideoServer Server { get; }

        public int Port { get; }

        /// <summary>
        /// The system as a host hands it to the event viewer: its address and a session token.
        /// </summary>
        public async Task<ConnectedSystemModel> ConnectedSystemAsync()
        {
            var client = await new SerClientFactory(new HttpClientFactory(), new SerenitySerializer())
                .CreateClientAsync("127.0.0.1", "admin", "admin-pass", Port, false, "tests");
            return new ConnectedSystemModel { Id = "sys-1", Name = "Stand-in", BaseURI = $"http://127.0.0.1:{Port}", AuthToken = client.AuthToken };
        }

        /// <summary>
        /// Creates an event through the REST side, as the server's own sources would.
        /// </summary>
        public async Task PostEventAsync(string json)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:admin-pass")));
                var response = await http.PostAsync($"http://127.0.0.1:{Port}/events", new StringContent(json, Encoding.UTF8, "application/json"));
                response.EnsureSuccessStatusCode();
            }
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
