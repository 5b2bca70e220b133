/*
 * Runs the SyreVik middleware against two local servers: a PlateServer on a free port, serving
 * pelrarix-data.json, and the in-memory video system in ServerState.Current. The constructor
 * starts the dispatcher thread, starts the plate server and installs a global service locator over
 * a RegisterTypes container, which the view models use. The first test writes settings, connects
 * both systems the way MainWindow does, and watches the bridged events through a separate VXSystem
 * login. The other tests drive the edit-dialog view models with the test types Window and
 * PasswordBox. TestWait caps each wait for an event at 10 seconds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CommonServiceLocator;
using DalriMex.Extensions;
using DalriMex.Models;
using DalriMex.Services.Settings;
using DalriMex.Services.VxApi.Types;
using Dranetia.Phoenix.Common.Components;
using Dranetia.Phoenix.Common.Interfaces;
using PelrarixServer;
using Prism.Unity;
using SyreVik.Utils;
using SyreVik.ViewModels;
using Unity;
using VxSdkNet;
using VxSdkNet.StandIn;
using Xunit;
using static DalriMex.Const;

namespace SyreVik.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own plate server, which
    /// Dispose stops.
    /// </summary>
    public class MiddlewareTests : IDisposable
    {
        /// <summary>
        /// cam-1 has Number 12 and Name Gate on host device recorder-1. These are the values the
        /// status screen's "12 - Gate" and the authorized event's SourceDeviceId are checked
        /// against.
        /// </summary>
        private const string VxSystem = @"{
            ""Name"": ""Site"", ""LicenseExpirationTime"": ""2099-01-01T00:00:00Z"",
            ""Users"": [ { ""Name"": ""admin"", ""Password"": ""secret"" } ],
            ""Devices"": [ { ""Id"": ""recorder-1"", ""Name"": ""Recorder"" } ],
            ""DataSources"": [ { ""Id"": ""cam-1"", ""Name"": ""Gate"", ""Number"": 12, ""Type"": ""Camera"", ""HostDeviceId"": ""recorder-1"" } ] }";

        private readonly PlateServer _plateServer;
        private readonly string _plateServerAddress;

        public MiddlewareTests()
        {
            // Touching Wpf runs its static constructor, which starts the dispatcher thread once
            // per process.
            Wpf.Start();
            // The same free-port steps as elsewhere: bind port 0, read the port, release it for
            // PlateServer.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The data file is found next to the test assembly, where the build copies it.
            _plateServer = new PlateServer(port, Path.Combine(Path.GetDirectoryName(typeof(MiddlewareTests).Assembly.Location), "pelrarix-data.json"));
            _plateServer.Start();
            // Stored without a trailing slash, which is the form the plate-server dialog test
            // expects to be saved.
            _plateServerAddress = $"http://127.0.0.1:{port}";

            // As the program's App does.
            var container = new UnityContainer().AddNewExtension<RegisterTypes>();
            var locator = new UnityServiceLocatorAdapter(container);
            // The locator is process-wide, so each test instance replaces the one before it.
            ServiceLocator.SetLocatorProvider(() => locator);
        }

        public void Dispose() => _plateServer.Dispose();

        [Fact]
        public async Task ConnectsOnLoadAndBridgesPlateServerEventsToTheVideoSystem()
        {
            ServerState.Current = ServerState.FromJson(VxSystem);
            // The program's settings file, started anew.
            var configFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "SyreVik", "config.xml");
            File.Delete(configFile);
            var settings = SettingsSvc.Instance;
            // The password given here is what ConnectVx uses, and it matches the seeded user.
            settings.SetVxSettings(new VxInfo { Host = "127.0.0.1", Port = 443, Username = "admin", Password = "secret" });
            settings.SetPelrarixServer(new PelrarixServerModel(_plateServerAddress, (string)_plateServer.Data["apiKey"], false));
            var maps = new CameraMapModelCollection();
            // Maps plate-server camera 1 to cam-1; camera 2 has no map.
            maps.CameraMaps.Add(new CameraMapModel(1, 1, "cam-1"));
            settings.SetCameraMaps(maps);
            // Only the plate number is authorized, so the authorized event carries only that
            // property plus the data source id.
            settings.SetAuthorizedEventProperties(new List<EventPropertyTypes> { EventPropertyTypes.PlateNumber });
            settings.SetIsAdrAlarmEventEnabled(true);
            settings.SetIsCapacityAlarmEventEnabled(true);

            // Created before connecting, so ConnectionStatus can be read as soon as ConnectVx
            // returns.
            var status = new StatusViewModel();
            var observer = new VXSystem("127.0.0.1", 443, true, "observer");
            observer.Login("admin", "secret");
            // One completion source per situation type. Both For and the handler use GetOrAdd, so
            // it works whether the test starts waiting before or after the event arrives.
            // TrySetResult keeps only the first event of each type.
            var received = new ConcurrentDictionary<string, TaskCompletionSource<Event>>();
            Task<Event> For(string type) => received.GetOrAdd(type, t => new TaskCompletionSource<Event>()).Task;
            observer.SubscribeToEventsByType(e => received.GetOrAdd(e.SituationType, t => new TaskCompletionSource<Event>()).TrySetResult(e), new List<Situation>());

            // What MainWindow's LoadedCommand runs: the video system first, then the plate server.
            await ConnectionManager.ConnectVx();
            // ConnectVx has finished logging in by the time it returns, since the status is read
            // at once.
            Assert.Equal("Connected", status.ConnectionStatus);
            await ConnectionManager.ConnectPelrarix();

            // Waits at most 10 seconds for the event, then fails with "timed out".
            var authorized = await TestWait.For(For(SituationTypeAuthorized));
            Assert.Equal("recorder-1", authorized.SourceDeviceId);
            Assert.Equal(new[] { new KeyValuePair<string, string>("data_source_id", "cam-1"), new KeyValuePair<string, string>("Plate_Number", "1234ABC") }, authorized.Properties);
            // The ADR alert names plate 102, read from the server; its camera 2 has no map.
            Assert.Equal("Gate South", (await TestWait.For(For(SituationTypeAdrAlarm))).SourceDeviceId);
            var capacity = await TestWait.For(For(SituationTypeCapacityAlarm));
            // The capacity alarm's camera is mapped, so its source is the data source id cam-1.
            Assert.Equal("cam-1", capacity.SourceDeviceId);
            Assert.Contains(new KeyValuePair<string, string>("Count", "51"), capacity.Properties);
            // Only shows that no event of this type has arrived by this point.
            Assert.False(For(SituationTypeDetected).IsCompleted);

            // The status screen. (Its refresh of the plate-server camera names waits on
            // Dispatcher.Invoke, which Mono's WindowsBase does not return from.)
            Assert.True(status.IsPelrarixConnected);
            var map = Assert.Single(status.CameraMaps);
            // Polled, because the display name is filled in off the test thread.
            Assert.True(await new Func<bool>(() => map.VxDataSourceDisplayName == "12 - Gate").WaitForTruth(TimeSpan.FromSeconds(10)));
            // Host and port joined with a colon.
            Assert.Equal("127.0.0.1:443", status.VxHostAddress);
            Assert.Equal(11, status.AllEvents.Count);
            Assert.True(status.AddCameraMapCommand.CanExecute(null));
            observer.Dispose();
            File.Delete(configFile);
        }

        [Fact]
        public async Task VideoSystemDialogTestsTheLoginAndSavesTheDetails()
        {
            // The license lapsed in 2000 but the grace period runs until 2099, so login succeeds
            // in grace.
            ServerState.Current = ServerState.FromJson(@"{ ""LicenseExpirationTime"": ""2000-01-01T00:00:00Z"", ""GraceLicenseExpirationTime"": ""2099-01-01T00:00:00Z"",
                ""Users"": [ { ""Name"": ""admin"", ""Password"": ""secret"" } ] }");
            var dialog = new EditVxSystemWindowViewModel(new VxInfo { Host = "127.0.0.1", Port = 443, Username = "admin" });
            var password = new PasswordBox("secret");

            // The password reaches the command through the PasswordBox parameter, not through the
            // VxInfo.
            dialog.TestSettingsCommand.Execute(password);
            // The test runs in the background, so wait until the in-progress flag clears.
            Assert.True(await new Func<bool>(() => !dialog.IsTestConnectionInProgress).WaitForTruth(TimeSpan.FromSeconds(10)));
            Assert.True(dialog.IsConnectionSuccessful);
            Assert.True(dialog.IsGracePeriodActive);
            Assert.Equal("License grace period active. Expires: 2099-01-01 00:00:00Z", dialog.VxLoginStatus);

            var window = new Window();
            // SaveCommand takes the window and the password box together as an object array.
            dialog.SaveCommand.Execute(new object[] { window, password });
            Assert.True(window.IsClosed && window.DialogResult == true);
            // Port is saved as a ushort; the password comes from the box.
            Assert.Equal(new object[] { "127.0.0.1", (ushort)443, "admin", "secret" }, new object[] { dialog.SystemInfo.Host, dialog.SystemInfo.Port, dialog.SystemInfo.Username, dialog.SystemInfo.Password });
        }

        [Fact]
        public async Task PlateServerDialogChecksTheAddressAndTestsTheKey()
        {
            // An address with its scheme stripped off.
            var dialog = new EditPelrarixServerWindowViewModel(new PelrarixServerModel(_plateServerAddress.Substring("http://".Length), null, false));
            var apiKey = new PasswordBox((string)_plateServer.Data["apiKey"]);
            dialog.TestSettingsCommand.Execute(apiKey);
            // Checked at once, with no wait, so the host check happens before any connection
            // attempt.
            Assert.True(dialog.IsHostInvalid);

            // The trailing slash is dropped again on save, as the check on Address shows.
            dialog.Address = _plateServerAddress + "/";
            dialog.TestSettingsCommand.Execute(new PasswordBox("wrong"));
            Assert.True(await new Func<bool>(() => !dialog.IsTestConnectionInProgress).WaitForTruth(TimeSpan.FromSeconds(10)));
            // A wrong key is reported as a failed connection once the test ends.
            Assert.True(dialog.IsConnectionFailed);
            dialog.TestSettingsCommand.Execute(apiKey);
            Assert.True(await new Func<bool>(() => !dialog.IsTestConnectionInProgress).WaitForTruth(TimeSpan.FromSeconds(10)));
            Assert.True(dialog.IsConnectionSuccessful);

            var window = new Window();
            dialog.SaveCommand.Execute(new object[] { window, apiKey });
            Assert.True(window.IsClosed && window.DialogResult == true);
            Assert.Equal(new[] { _plateServerAddress, apiKey.MaskedText }, new[] { dialog.Address, dialog.ApiKey });
        }

        [Fact]
        public void EventDialogListsThePropertiesOfEventsThatCarryThem()
        {
            // The capacity alarm has no properties, whatever list it is given.
            var capacity = new EditPelrarixEventWindowViewModel(new PelrarixEventModel(CapacityAlarm, true, new List<EventPropertyTypes>()));
            Assert.False(capacity.HasProperties);

            var authorized = new EditPelrarixEventWindowViewModel(new PelrarixEventModel(AuthorizedPlateRead, false, new List<EventPropertyTypes> { EventPropertyTypes.PlateNumber }));
            Assert.True(authorized.HasProperties);
            // One entry per EventPropertyTypes value, with only the ones in the model's list
            // enabled.
            Assert.Equal(Enum.GetValues(typeof(EventPropertyTypes)).Length, authorized.EventProperties.Count);
            Assert.Equal(EventPropertyTypes.PlateNumber, Assert.Single(authorized.EventProperties, property => property.IsEnabled).Key);
        }

        /// <summary>
        /// Records Close and the DialogResult the save command sets, so the test can check both.
        /// </summary>
        private class Window : ICloseable
        {
            public bool IsClosed { get; private set; }

            public bool? DialogResult { get; set; }

            public void Close() => IsClosed = true;
        }

        /// <summary>
        /// Returns fixed text as the masked password; the other members do nothing.
        /// </summary>
        private class PasswordBox : IHaveMaskedText
        {
            public PasswordBox(string text) => MaskedText = text;

            public string MaskedText { get; }

            public IHaveMaskedText ConfirmPasswordProvider => null;

            public bool IsPasswordChanged => true;

            public void SetFocus()
            {
            }

            public void Clear()
            {
            }

            public void UpdateIsWarningMode(bool? isWarningMode = null)
            {
            }
        }
    }

    internal static class TestWait
    {
        /// <summary>
        /// WhenAny races the task against a 10-second delay. The second await then returns the
        /// result, or rethrows the task's exception.
        /// </summary>
        public static async Task<T> For<T>(Task<T> task)
        {
            Assert.True(await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(10))) == task, "timed out");
            return await task;
        }
    }
}
