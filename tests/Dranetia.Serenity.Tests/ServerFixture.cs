using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Dranetia.Phoenix.Common.Networking;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Transport;
using SerenityServer;
using Xunit;

namespace Dranetia.Serenity.Tests
{
    /// <summary>
    /// One video-server stand-in for the tests, on free ports of 127.0.0.1 (http, and https with
    /// its self-signed test certificate).
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public const string User = "admin";
        public const string Password = "admin-pass";

        public ServerFixture()
        {
            // The seed data file and the certificate are read from the test assembly's output
            // folder.
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            Port = FreePort();
            // Each call returns a port that was free when it was asked for, so the two ports are
            // picked one after the other.
            TlsPort = FreePort();
            Server = new VideoServer(Port, Path.Combine(folder, "serenity-data.json"));
            Server.Start();
            // Loads the test certificate from localhost.pfx, using its password, for the HTTPS
            // listener.
            Server.StartTls(TlsPort, Path.Combine(folder, "localhost.pfx"), "stand-in");
        }

        public VideoServer Server { get; }

        public int Port { get; }

        public int TlsPort { get; }

        public ISerClientFactory NewFactory()
        {
            return new SerClientFactory(new HttpClientFactory(), new SerenitySerializer());
        }

        /// <summary>
        /// Logs in to the plain HTTP port with the fixture's admin credentials unless the caller
        /// passes others.
        /// </summary>
        public System.Threading.Tasks.Task<ISerenityClient> LoginAsync(string user = User, string password = Password)
        {
            return NewFactory().CreateClientAsync("127.0.0.1", user, password, Port, false, "tests");
        }

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// Binding to port 0 lets the operating system choose a free port. The listener is then
        /// stopped, so the server can bind that port itself.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// The http clients of a caller that trusts the stand-in's self-signed certificate.
    /// </summary>
    public class TestCertificateHttpClientFactory : IHttpClientFactory
    {
        /// <summary>
        /// Both arguments are ignored: each call makes a new handler with cookies turned off.
        /// </summary>
        public IHttpClient GetClient(string clientId, string authToken = null)
        {
            return new Dranetia.Serenity.v2_0.Transport.HttpClientWrapper(new System.Net.Http.HttpClientHandler
            {
                UseCookies = false,
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => certificate.Subject == "CN=127.0.0.1"
            });
        }
    }

    /// <summary>
    /// Ties the "server" collection name to ServerFixture, so xUnit builds one fixture for the
    /// collection and disposes it after the collection's last test.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
