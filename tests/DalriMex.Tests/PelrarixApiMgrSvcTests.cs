/*
 * Tests PelrarixApiMgrSvc against a PlateServer loaded from pelrarix-data.json and started on a
 * free loopback port. The service connects with the apiKey entry from that data. Each test creates
 * the service and hooks its events to TaskCompletionSources before calling ConnectForever with a
 * PelrarixServerModel. It then awaits the pushed events through TestWait.For before querying or
 * disconnecting. xUnit builds a new instance of the class for each test, so each test gets its own
 * server, which Dispose stops.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DalriMex.Models;
using DalriMex.Services.PelrarixApiMgr;
using DalriMex.Services.PelrarixApiMgr.Models;
using PelrarixServer;
using Xunit;

namespace DalriMex.Tests
{
    public class PelrarixApiMgrSvcTests : IDisposable
    {
        private readonly PlateServer _plateServer;
        private readonly string _address;
        private readonly string _apiKey;

        public PelrarixApiMgrSvcTests()
        {
            // Binding to port 0 lets the OS choose an unused port; the listener is stopped again
            // so PlateServer can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _plateServer = new PlateServer(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pelrarix-data.json"));
            _plateServer.Start();
            _address = $"http://127.0.0.1:{port}";
            // The key comes from the server's own loaded data, so the tests connect with whatever
            // key the data file holds.
            _apiKey = (string)_plateServer.Data["apiKey"];
        }

        public void Dispose() => _plateServer.Dispose();

        [Fact]
        public async Task ConnectsQueriesAndReceivesThePushedEvents()
        {
            var svc = new PelrarixApiMgrSvc();
            var plate = new TaskCompletionSource<PlateModel>();
            var alert = new TaskCompletionSource<AlertModel>();
            var aforo = new TaskCompletionSource<AforoModel>();
            var listItem = new TaskCompletionSource<ListItemModel>();
            // TrySetResult keeps the first event of each kind; a later push of the same kind is
            // ignored rather than throwing.
            svc.PlateRead += (sender, model) => plate.TrySetResult(model);
            svc.AlertReceived += (sender, model) => alert.TrySetResult(model);
            svc.AforoChanged += (sender, model) => aforo.TrySetResult(model);
            svc.ListItemChanged += (sender, model) => listItem.TrySetResult(model);
            var server = new PelrarixServerModel(_address, _apiKey, false);

            // The handlers are attached before connecting so that events pushed right after the
            // connection opens are caught.
            await svc.ConnectForever(server);

            Assert.Equal("1234ABC", (await TestWait.For(plate.Task)).PlateNumber);
            Assert.Equal(AlertModel.AlarmType.ADR, (await TestWait.For(alert.Task)).Type);
            Assert.Equal(51, (await TestWait.For(aforo.Task)).Count);
            Assert.Equal("5678DEF", (await TestWait.For(listItem.Task)).Plate);
            Assert.True(server.IsConnected);

            var cameras = await svc.GetCameras();
            Assert.Equal(new[] { "Gate North", "Gate South" }, cameras.Select(camera => camera.Name));
            Assert.Equal(PelrarixCameraModel.Directions.GettingFarther, cameras[1].ExpectedDirection);
            var stored = await svc.GetPlateById(102);
            // Putting the three fields in one array lets a single assertion report all of them
            // when any differs.
            Assert.Equal(new object[] { "5678DEF", PlateModel.StatusTypes.NoAuth, true }, new object[] { stored.PlateNumber, stored.Status, stored.AdrAlarm });
            // An id absent from the server data yields null instead of an exception.
            Assert.Null(await svc.GetPlateById(999));

            var closed = new TaskCompletionSource<bool>();
            // This handler is attached only now, so earlier connected reports do not matter; the
            // first report with IsConnected false completes the source.
            svc.ConnectionChanged += (sender, model) => { if (!model.IsConnected) closed.TrySetResult(true); };
            svc.Disconnect(server);
            await TestWait.For(closed.Task);
            Assert.False(server.IsConnected);
        }

        [Fact]
        public async Task AWrongApiKeyIsRefused()
        {
            var svc = new PelrarixApiMgrSvc();
            // The address with a trailing slash is accepted the same as without one.
            Assert.True(await svc.TestConnection(_address + "/", _apiKey));
            Assert.False(await svc.TestConnection(_address, "wrong"));

            var dropped = new TaskCompletionSource<bool>();
            svc.ConnectionChanged += (sender, model) => { if (!model.IsConnected) dropped.TrySetResult(true); };
            var server = new PelrarixServerModel(_address, "wrong", false);
            // With a refused key ConnectForever still returns; the refusal shows only as a
            // ConnectionChanged report with IsConnected false.
            await svc.ConnectForever(server);

            await TestWait.For(dropped.Task);
            // After the refused connection, GetCameras gives an empty result rather than failing.
            Assert.Empty(await svc.GetCameras());
            svc.Disconnect(server);
        }

        [Fact]
        public async Task DisposeReturnsOnAThreadWhoseContextWaitsForIt()
        {
            var svc = new PelrarixApiMgrSvc();
            var listItem = new TaskCompletionSource<ListItemModel>();
            svc.ListItemChanged += (sender, model) => listItem.TrySetResult(model);
            var server = new PelrarixServerModel(_address, _apiKey, false);
            await svc.ConnectForever(server);
            // The last pushed event; then the socket goes quiet.
            await TestWait.For(listItem.Task);
            // The pause leaves the connection idle after its last event before the client is
            // disposed.
            await Task.Delay(TimeSpan.FromSeconds(1));

            var disposed = new TaskCompletionSource<bool>();
            // This thread's context never runs posted callbacks, so Dispose has to finish without
            // any continuation posted back to it, or disposed would never be set and the wait
            // would time out.
            var uiThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new BusyThreadContext());
                server.WebClient.Dispose();
                disposed.TrySetResult(true);
            }) { IsBackground = true };
            uiThread.Start();

            Assert.True(await TestWait.For(disposed.Task));
            Assert.False(server.IsConnected);
        }

        /// <summary>
        /// The context of a UI thread that is busy waiting: what is posted to it never runs meanwhile.
        /// </summary>
        private class BusyThreadContext : SynchronizationContext
        {
            /// <summary>
            /// Dropping every callback means an await that resumes through this context never
            /// continues.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
            }
        }
    }
}
