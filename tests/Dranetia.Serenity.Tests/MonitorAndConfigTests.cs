/*
 * The constructor parses serenity-data.json, adds the monitor and configuration data to it as
 * JSON, writes the result to a temporary file and starts VideoServer on that file at a free
 * loopback port. Each test logs in through SerClientFactory and works through the client.
 * StoredMonitors reads the server's monitors back over plain HTTP with basic authentication to
 * check what was really stored. xUnit builds the class anew for each test, so every test has its
 * own server and changes made by one do not show in another.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Newtonsoft.Json.Linq;
using SerenityServer;
using Xunit;

namespace Dranetia.Serenity.Tests
{
    /// <summary>
    /// Monitors of a device and the configuration resources, on a video-server stand-in whose data
    /// adds them to the test data: monitors 1 and 2 on dev-1, and the export and resource meta
    /// configuration with their edit and delete links.
    /// </summary>
    public sealed class MonitorAndConfigTests : IDisposable
    {
        private readonly VideoServer _server;
        private readonly int _port;

        public MonitorAndConfigTests()
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "serenity-data.json")));
            // Links on the system resource give the client a way to reach the monitors and the
            // configuration.
            data["system"]["_links"]["/dranetia/rel/monitors"] = "/monitors";
            data["system"]["_links"]["/dranetia/rel/configuration"] = "/configuration";
            // Every device item gets a link to the monitors filtered by its own id.
            data["collections"]["devices"]["item_links"] = JObject.Parse("{ '/dranetia/rel/monitors': '/monitors?device_id={id}' }");
            // Json.NET accepts single-quoted JSON here; both monitors belong to dev-1, numbered 1
            // and 2, each with a 1x1 layout.
            data["collections"]["monitors"] = JObject.Parse(@"{
                '_type': 'Monitors', 'item_type': 'Monitor',
                '_links': { '/dranetia/rel/add_monitor': '/monitors' },
                'item_links': { '/dranetia/rel/device': '/devices/{device_id}' },
                'items': [
                    { 'id': 'm-1', 'name': 'Monitor 1', 'number': 1, 'layout': '1x1', 'device_id': 'dev-1', 'cells': [] },
                    { 'id': 'm-2', 'name': 'Monitor 2', 'number': 2, 'layout': '1x1', 'device_id': 'dev-1', 'cells': [] } ] }");
            // One template serves both links; Replace fills "{0}" because string.Format would
            // reject the JSON braces in the text.
            var links = "'_links': { 'edit': '{0}', '/dranetia/rel/delete': '{0}' }";
            data["resources"]["/configuration"] = JObject.Parse("{ '_type': 'Config', '_links': { '/dranetia/rel/export': '/configuration/export', '/dranetia/rel/resource_meta': '/configuration/resource_meta' } }");
            data["resources"]["/configuration/export"] = JObject.Parse("{ 'force_protect': false, " + links.Replace("{0}", "/configuration/export") + " }");
            data["resources"]["/configuration/resource_meta"] = JObject.Parse("{ 'prior_field_values_visible': true, " + links.Replace("{0}", "/configuration/resource_meta") + " }");
            // Writing to a temporary file leaves the shared data file unchanged for other tests.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, data.ToString());

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _server = new VideoServer(_port, file);
            _server.Start();
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public async Task MonitorsOfAnUnknownDeviceAreNeitherCreatedNorUpdated()
        {
            using (var client = await LoginAsync())
            {
                var monitors = ((ISerSystemInternal)await client.GetSystemAsync()).MonitorManager;

                // For an unknown device both calls return false, and the final assertion shows the
                // stored monitors are still the original two.
                Assert.False(await monitors.CreateMonitor("no-such-device", 3, "Monitor 3"));
                Assert.False(await monitors.CreateOrUpdateMonitor("no-such-device", "Monitor 3", 3));
            }

            Assert.Equal(new[] { "Monitor 1", "Monitor 2" }, StoredMonitors().Select(m => (string)m["name"]));
        }

        [Fact]
        public async Task CreateOrUpdateMonitorUpdatesTheMonitorOfItsNumberOrAddsOne()
        {
            using (var client = await LoginAsync())
            {
                var monitors = ((ISerSystemInternal)await client.GetSystemAsync()).MonitorManager;

                // Number 2 already exists, so its name and layout are updated; ThreeByThree is
                // stored as "3x3".
                Assert.True(await monitors.CreateOrUpdateMonitor("dev-1", "Lobby wall", 2, CellLayout.ThreeByThree));
                // No monitor has number 3, so one is added; without a layout argument it is stored
                // as "2x2".
                Assert.True(await monitors.CreateOrUpdateMonitor("dev-1", "Monitor 3", 3));
            }

            var stored = StoredMonitors();
            // Each monitor is written as number, name and layout, in the order the sorted query
            // returns.
            Assert.Equal(new[] { "1 Monitor 1 1x1", "2 Lobby wall 3x3", "3 Monitor 3 2x2" }, stored.Select(m => $"{m["number"]} {m["name"]} {m["layout"]}"));
        }

        [Fact]
        public async Task SavedConfigurationResourcesKeepTheirEditAndDeleteLinks()
        {
            using (var client = await LoginAsync())
            {
                var config = await (await client.GetSystemAsync()).GetConfigAsync();
                var export = await config.GetConfigExportAsync();
                var resourceMeta = await config.GetConfigResourceMetaAsync();
                // Only the export resource is changed; resourceMeta is saved unchanged.
                export.ForceProtect = true;

                Assert.True((await export.SaveAsync()).IsSuccess);
                Assert.True((await resourceMeta.SaveAsync()).IsSuccess);

                // After saving, both objects still report that they can be edited and deleted.
                Assert.True(export.CanEdit && export.CanDelete);
                Assert.True(resourceMeta.CanEdit && resourceMeta.CanDelete);
            }
        }

        private Task<Interfaces.Transport.ISerenityClient> LoginAsync()
        {
            return new Transport.SerClientFactory(new Phoenix.Common.Networking.HttpClientFactory(), new Resources.Transport.SerenitySerializer())
                .CreateClientAsync("127.0.0.1", ServerFixture.User, ServerFixture.Password, _port, false, "tests");
        }

        private JObject[] StoredMonitors()
        {
            using (var web = new WebClient())
            {
                // Basic authentication: the UTF-8 bytes of "user:password" in base64.
                web.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ServerFixture.User + ":" + ServerFixture.Password));
                // sort=number-asc orders the monitors by number so the tests can compare whole
                // sequences.
                return ((JArray)JObject.Parse(web.DownloadString($"http://127.0.0.1:{_port}/monitors?sort=number-asc"))["monitors"]).OfType<JObject>().ToArray();
            }
        }
    }
}
