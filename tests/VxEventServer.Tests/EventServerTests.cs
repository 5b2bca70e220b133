/*
 * Runs VxEventServer end to end. xUnit builds one EventServerFixture for the whole
 * EventServerTests class, so registrations, AccessControl.Received lines and queued Vx events
 * carry over between tests; assertions therefore search for distinctive contents instead of
 * counting everything. Tests raise messages on AccessControl, post events to the REST server or
 * call the manager, then poll with WaitFor. Two tests instead launch the program as a separate
 * mono process and read its standard output.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NortaVex;
using VxEventServer;
using VxSdkNet;
using VxSdkNet.StandIn;
using Xunit;

namespace VxEventServer.Tests
{
    /// <summary>
    /// Starts the event server as the program does, against the access-control server stand-in,
    /// the video system stand-in seeded from vx-system.json and the video server's REST stand-in
    /// (its port goes into config.xml), and registers a system and two items from the
    /// access-control side.
    /// </summary>
    public class EventServerFixture : IDisposable
    {
        /// <summary>
        /// The test output folder, which holds the data files and the program itself.
        /// </summary>
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// A static constructor runs once before the first fixture is built, so the handover is
        /// started only once per process.
        /// </summary>
        static EventServerFixture()
        {
            // Mono has no WPF: as at the program's start, stubs/WpfStandIn stands in for the types the REST client names.
            WpfStandIn.MonoHandOver.Start();
        }

        public EventServerFixture()
        {
            // Port 0 lets the OS choose a free port, which is released for the REST server to
            // bind.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            RestPort = ((IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            RestServer = new SerenityServer.VideoServer(RestPort, Path.Combine(Folder, "serenity-data.json"));
            RestServer.Start();
            // The config file is written before Init so the manager uses this REST port with SSL
            // off.
            File.WriteAllText(VxEventServerManager.GetConfigFileFullPath(),
                $"<VxEventServerSettings><VxCoreAddress>127.0.0.1</VxCoreAddress><DebugLevel>Verbose</DebugLevel><SerenityPort>{RestPort}</SerenityPort><SerenitySsl>false</SerenitySsl></VxEventServerSettings>");

            // The shared state is loaded from vx-system.json before any VXSystem is created.
            ServerState.Current = ServerState.FromJson(File.ReadAllText(Path.Combine(Folder, "vx-system.json")));
            Vx = new VXSystem("127.0.0.1", 443, true, null);
            Vx.Login("admin", "admin-pass");
            // Every event delivered to this handler is queued in VxEvents for the tests to search.
            Vx.SubscribeToEventsByType(e => VxEvents.Enqueue(e), new List<Situation>());

            // The listener is added before Init so the connection trace written during start-up is
            // not missed.
            Trace.Listeners.Add(new SignalListener("WebSocketConnectionEstablished", WebSocketConnected));
            VxEventServerManager.Instance.Init(autoStart: true);
            AccessControl = FTEIAPI.Current;
            // Fields are split by "|"; the multi-line value with address, user and password uses
            // [LF] between its lines.
            AccessControl.Raise("notifySystemRegistered|SYS1|VX|ip 127.0.0.1[LF]user admin[LF]pass admin-pass");
            // Each [LF] entry is a situation type, a number and a text; the tests later meet 101,
            // 102, 103 and 12 as the first field of logEvent lines.
            AccessControl.Raise("notifyItemRegistered|SYS1|Door 1|system/device_offline 101 Door offline[LF]system/device_online 102 Door online[LF]analytic/motion 103 Motion at door");
            AccessControl.Raise("notifyItemRegistered|SYS1|Lobby|analytic/motion 12 Motion in lobby");
        }

        public int RestPort { get; }
        public SerenityServer.VideoServer RestServer { get; }
        public VXSystem Vx { get; }
        public ConcurrentQueue<Event> VxEvents { get; } = new ConcurrentQueue<Event>();
        public FTEIAPI AccessControl { get; }
        public ManualResetEventSlim WebSocketConnected { get; } = new ManualResetEventSlim();

        /// <summary>
        /// Polls find every 100 ms for up to 30 seconds and returns null on timeout, so the
        /// caller's assertion fails.
        /// </summary>
        public static T WaitFor<T>(Func<T> find) where T : class
        {
            var watch = Stopwatch.StartNew();
            T found;
            while ((found = find()) == null && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);
            return found;
        }

        public string WaitForReceived(string start)
        {
            // Matches any line received since the fixture started, including ones caused by
            // earlier tests.
            return WaitFor(() => AccessControl.Received.FirstOrDefault(r => r.StartsWith(start)));
        }

        public void Dispose()
        {
            // The manager is stopped first, then the REST server.
            VxEventServerManager.Instance.Stop();
            RestServer.Dispose();
        }
    }

    public class EventServerTests : IClassFixture<EventServerFixture>
    {
        private readonly EventServerFixture _server;

        public EventServerTests(EventServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Starts the program in the folder on the stand-ins' input files; its output lines go to output.
        /// </summary>
        private static Process StartProgram(string folder, BlockingCollection<string> output)
        {
            // Runs the program under mono; UseShellExecute must be false for standard input and
            // output to be redirected.
            var start = new ProcessStartInfo("mono", Path.Combine(folder, "VxEventServer.exe"))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // Both variables point the child process at the fixture folder's input files, even
            // when it runs from another folder.
            start.EnvironmentVariables["VXSDKNET_SYSTEM_FILE"] = Path.Combine(EventServerFixture.Folder, "vx-system.json");
            start.EnvironmentVariables["ACCESS_CONTROL_INPUT_FILE"] = Path.Combine(EventServerFixture.Folder, "access-control-input.txt");
            var program = Process.Start(start);
            // A null Data marks the end of the stream and is skipped.
            program.OutputDataReceived += (sender, e) => { if (e.Data != null) output.Add(e.Data); };
            program.BeginOutputReadLine();
            return program;
        }

        [Fact]
        public void ProgramRegistersSystemAndItemsFromTheInputFile()
        {
            var output = new BlockingCollection<string>();
            using (var program = StartProgram(EventServerFixture.Folder, output))
            {
                var expected = new List<string>
                {
                    "Connected to: Vx test system",
                    "IFTMiddleware2::notifyItemRegistered: Zalmelin Item Lobby Added",
                    "Access-control server received: notifyStatus|SYS1|Door 1|1|0|0|Device is online",
                    "Access-control server received: notifyStatus|SYS1|Lobby|0|0|1|Device is offline",
                };
                // Each line removes every expected entry it starts with, so order does not matter;
                // the loop ends once all are seen or after 30 seconds without a line.
                while (expected.Count > 0 && output.TryTake(out string line, TimeSpan.FromSeconds(30)))
                    expected.RemoveAll(line.StartsWith);
                // The process is killed before asserting so a failure does not leave it running.
                program.Kill();
                Assert.Empty(expected);
            }
        }

        [Fact]
        public void ProgramStartsOnDefaultSettingsWithoutConfigFiles()
        {
            var folder = Path.Combine(Path.GetTempPath(), "vxeventserver-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Everything except the two config files is copied, so the program must start on its
            // default settings.
            foreach (var file in Directory.GetFiles(EventServerFixture.Folder).Where(f => !new[] { "config.xml", "defaultConfig.xml" }.Contains(Path.GetFileName(f))))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var output = new BlockingCollection<string>();
            try
            {
                using (var program = StartProgram(folder, output))
                {
                    // The answer to PrintStatus is a line starting with "STATUS:".
                    program.StandardInput.WriteLine("PrintStatus");
                    program.StandardInput.Flush();
                    bool status = false;
                    while (!status && output.TryTake(out string line, TimeSpan.FromSeconds(30)))
                        status = line.StartsWith("STATUS:");
                    // The program is killed only if it is still running.
                    if (!program.HasExited)
                        program.Kill();
                    Assert.True(status);
                }
            }
            finally
            {
                // The temporary folder is deleted with its contents even when the test fails.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TriggerIsInjectedIntoVxAndRunsItsScript()
        {
            var integration = _server.Vx.Devices.Single(d => d.Name == "Zalmelin Vx Event Service");

            // [CR] separates the situation name from the name|value properties: script 1 and zone
            // North.
            _server.AccessControl.Raise("triggerEvent|SYS1|Door 1|DoorForced[CR]script|1[CR]zone|North");

            // The event is found by its zone, since the queue also holds events from other tests.
            var injected = EventServerFixture.WaitFor(() => _server.VxEvents.FirstOrDefault(e => e.Properties.Contains(new KeyValuePair<string, string>("zone", "North"))));
            // The injected situation type is the trigger name behind the external/zalmelin/
            // prefix.
            Assert.Equal("external/zalmelin/DoorForced", injected.SituationType);
            Assert.Equal(integration.Id, injected.SourceDeviceId);
            var monitor = _server.Vx.Monitors.Single();
            // Waits until cell 1 has a data source; ElementAtOrDefault avoids an index error while
            // the cell list is still short.
            var cell = EventServerFixture.WaitFor(() => monitor.MonitorCells.ElementAtOrDefault(1)?.DataSourceId != null ? monitor.MonitorCells[1] : null);
            Assert.Equal(VxSdkNet.Monitor.Layouts.L2x2, monitor.Layout);
            Assert.Equal("camera-lobby", cell.DataSourceId);
            // The cell's time lies between 29 and 60 seconds before now.
            Assert.InRange(DateTime.UtcNow - cell.Time, TimeSpan.FromSeconds(29), TimeSpan.FromSeconds(60));
        }

        [Fact]
        public void TypedTestTriggerLineInjectsItsEvent()
        {
            // A typed TestTrigger line gives no system, only the item and the trigger.
            Program.RunCommand("TestTrigger|Door 1|DoorForced[CR]zone|Typed");

            var injected = EventServerFixture.WaitFor(() => _server.VxEvents.FirstOrDefault(e => e.Properties.Contains(new KeyValuePair<string, string>("zone", "Typed"))));
            // The null-conditional lets a timeout fail this assertion instead of throwing a
            // NullReferenceException.
            Assert.Equal("external/zalmelin/DoorForced", injected?.SituationType);
        }

        [Fact]
        public void StatusAndEventsAreSentToTheAccessControlSide()
        {
            // Door 1's online status from the registration has reached the access-control side.
            Assert.NotNull(_server.WaitForReceived("notifyStatus|SYS1|Door 1|1|0|0|Device is online"));

            VxEventServerManager.Instance.SetMotionDetected(true, "Lobby");

            // 12 is the number Lobby's motion was registered with; from the sixth field on come
            // system, item, text and situation type.
            var logged = _server.WaitForReceived("logEvent|12|0|").Split('|');
            Assert.Equal(new[] { "SYS1", "Lobby", "Motion in lobby", "analytic/motion" }, logged.Skip(5));
        }

        [Fact]
        public void BadTriggerInjectsNothingAndLaterTriggersStillRun()
        {
            // An unknown situation, a non-numeric script and a property with an extra field, then
            // an unknown system SYS2; the valid third trigger must still arrive after them.
            _server.AccessControl.Raise("triggerEvent|SYS1|Door 1|NoSuchSituation[CR]script|abc[CR]zone|North|East");
            _server.AccessControl.Raise("triggerEvent|SYS2|Door 1|DoorForced[CR]zone|West");
            _server.AccessControl.Raise("triggerEvent|SYS1|Door 1|DoorForced[CR]zone|South");

            Assert.NotNull(EventServerFixture.WaitFor(() => _server.VxEvents.FirstOrDefault(e => e.Properties.Contains(new KeyValuePair<string, string>("zone", "South")))));
            // Neither bad trigger injected anything.
            Assert.DoesNotContain(_server.VxEvents, e => e.SituationType.Contains("NoSuchSituation") || e.Properties.Any(p => p.Value == "West"));
        }

        [Fact]
        public void VxNotificationsAreForwardedByTheirAckState()
        {
            // No event is posted until the event server's WebSocket is connected.
            Assert.True(_server.WebSocketConnected.Wait(TimeSpan.FromSeconds(30)));

            // no_ack_needed is forwarded; posted until the socket is seen to deliver
            Assert.NotNull(EventServerFixture.WaitFor(() =>
            {
                // Every poll posts another event, so several may be forwarded; the check needs
                // only one.
                PostVxEvent("system/device_online", "no_ack_needed");
                return _server.AccessControl.Received.FirstOrDefault(r => r.StartsWith("logEvent|102|0|"));
            }));
            // None of these three motion posts may arrive as logEvent 103, as the last assertion
            // checks.
            PostVxEvent("analytic/motion", "silenced");
            PostVxEvent("analytic/motion", "ack_needed");
            PostVxEvent("analytic/motion", "acked");
            // This ack_needed offline post is forwarded and also sets Door 1's status to offline.
            PostVxEvent("system/device_offline", "ack_needed");

            Assert.NotNull(_server.WaitForReceived("logEvent|101|0|"));
            Assert.NotNull(_server.WaitForReceived("notifyStatus|SYS1|Door 1|0|0|1|Device is offline"));
            Assert.DoesNotContain(_server.AccessControl.Received, r => r.StartsWith("logEvent|103|"));
        }

        [Fact]
        public void AfterSubscribingAgainEachVxNotificationIsForwardedOnce()
        {
            Assert.True(_server.WebSocketConnected.Wait(TimeSpan.FromSeconds(30)));
            // A second signal waits for the next connection; the listener is removed afterwards so
            // it does not stay in the global Trace.Listeners.
            var resubscribed = new ManualResetEventSlim();
            var listener = new SignalListener("WebSocketConnectionEstablished", resubscribed);
            Trace.Listeners.Add(listener);
            // a new item with a situation type not subscribed yet: the server subscribes again 10 s later
            _server.AccessControl.Raise("notifyItemRegistered|SYS1|Gate|analytic/tamper 14 Gate tampered");
            Assert.True(resubscribed.Wait(TimeSpan.FromSeconds(30)));
            Trace.Listeners.Remove(listener);

            // dated 2001, posted until the new subscription delivers; then one dated 2002
            Assert.NotNull(EventServerFixture.WaitFor(() =>
            {
                PostVxEvent("system/device_online", "no_ack_needed", new DateTime(2001, 6, 15, 12, 0, 0, DateTimeKind.Utc));
                // The year at the start of the time field tells the posts apart.
                return _server.AccessControl.Received.FirstOrDefault(r => r.StartsWith("logEvent|102|0|2001-"));
            }));
            PostVxEvent("system/device_online", "no_ack_needed", new DateTime(2002, 6, 15, 12, 0, 0, DateTimeKind.Utc));
            Assert.NotNull(_server.WaitForReceived("logEvent|102|0|2002-"));
            // The pause gives any duplicate of the later post time to arrive before counting.
            Thread.Sleep(2000);
            // Single fails on zero matches as well as on more than one.
            Assert.Single(_server.AccessControl.Received, r => r.StartsWith("logEvent|102|0|2002-"));
        }

        /// <summary>
        /// Posts one event as admin to the REST server's /events, from device-door-1, with the time
        /// defaulting to now in UTC with milliseconds.
        /// </summary>
        private void PostVxEvent(string situationType, string ackState, DateTime? time = null)
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:admin-pass"));
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // The doubled braces of the interpolated string yield the literal JSON braces.
                client.UploadString($"http://127.0.0.1:{_server.RestPort}/events",
                    $"{{\"situation_type\":\"{situationType}\",\"source_device_id\":\"device-door-1\",\"ack_state\":\"{ackState}\",\"time\":\"{time ?? DateTime.UtcNow:yyyy-MM-ddTHH:mm:ss.fffZ}\"}}");
            }
        }
    }

    /// <summary>Sets its signal when a trace line holds its text.</summary>
    internal class SignalListener : TraceListener
    {
        private readonly string _text;
        private readonly ManualResetEventSlim _signal;

        public SignalListener(string text, ManualResetEventSlim signal)
        {
            _text = text;
            _signal = signal;
        }

        public override void Write(string message)
        {
            // Write is passed to WriteLine so both kinds of trace output are checked.
            WriteLine(message);
        }

        public override void WriteLine(string message)
        {
            // Setting again is harmless: the event stays set once set.
            if (message != null && message.Contains(_text))
                _signal.Set();
        }
    }
}
