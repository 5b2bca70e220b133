/*
 * Drives the EvviNo plugin end to end. Each test seeds the in-memory server state, registers the
 * plugin with a fresh TestHost, starts it, and then reads services from the global service
 * locator. The host records anchor and close requests as strings in Calls, and the tests compare
 * these with the requests the panel should make. The tests cover login with the host's session,
 * docking from saved settings, moving right, closing, and the camera filter after jumping to an
 * alarm. Tests run one at a time, since ServerState.Current and ServiceLocator.Current are shared
 * across the process.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommonServiceLocator;
using CPPCli.StandIn;
using EvviNo.Events;
using EvviNo.Models;
using EvviNo.Services.Pdk;
using EvviNo.Services.Pdk.Types;
using EvviNo.Types;
using EvviNo.ViewModels;
using IxdeNor.Services.VxSdk;
using IVxEvent = IxdeNor.Services.VxSdk.Types.IVxEvent;
using Newtonsoft.Json;
using Prism.Events;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvviNo.Tests
{
    public class EvviNoPluginTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test starts with an empty Calls
        /// list.
        /// </summary>
        private readonly TestHost _host = new TestHost();

        /// <summary>
        /// The in-memory video server holds the user of the host's session and the panel's saved
        /// settings: docked left, 400 wide.
        /// </summary>
        private async Task StartPlugin(params object[] events)
        {
            // These saved settings are stored as a private data object of "operator" under
            // Const.ClientType. The start-up test reads the Left anchor, the 400 width and
            // AutoSelectHigherPriority back from them.
            var saved = JsonConvert.SerializeObject(new { PluginPositionInfo = new { AnchorType = "Left", Width = 400 }, AutoSelectHigherPriority = true });
            // The user's auth token matches the one TestHost hands the plugin, so the plugin can
            // log in with the host's session.
            ServerState.Current = ServerState.FromJson(JsonConvert.SerializeObject(new
            {
                LicenseExpirationTime = DateTime.UtcNow.AddDays(1),
                Users = new[] { new { Name = "operator", Password = "secret", AuthToken = "token-1" } },
                DataObjects = new[] { new { ClientType = Const.ClientType, OwnerName = "operator", Data = saved, IsPrivate = true } },
                Events = events
            }));

            var plugin = new EvviNoPlugin();
            plugin.Register(_host);
            await plugin.Start();
        }

        private static T Get<T>() => ServiceLocator.Current.GetInstance<T>();

        [Fact]
        public async Task StartLogsInWithTheHostSessionAndDocksAsSaved()
        {
            await StartPlugin();

            Assert.True(Get<IVxSdkSvc>().IsLoggedIn);
            Assert.Equal("127.0.0.1", Get<IVxSdkSvc>().VxInfo.Host);
            Assert.True(Utils.I.Settings.AutoSelectHigherPriority);
            // The entry follows TestHost's format: anchor Left, edge percent 100, then minimum and
            // maximum width, both taken from the saved width of 400.
            Assert.Equal(new[] { "anchor Left 100 400 400" }, _host.Calls);
        }

        [Fact]
        public async Task MoveRightDocksSavesAndAnnounces()
        {
            await StartPlugin();
            var top = Get<TopViewModel>();
            var announced = false;
            Get<IEventAggregator>().GetEvent<MovedRightEvent>().Subscribe(() => announced = true);
            Assert.False(top.IsRight);

            top.MoveRightCmd.Execute();

            Assert.True(announced);
            Assert.True(top.IsRight);
            // Index 1 is used because Calls[0] is the anchor request made at start-up.
            Assert.Equal("anchor Right 100 400 400", _host.Calls[1]);
            var vxSdk = Get<IVxSdkSvc>();
            Func<Task<AnchorTypes>> savedAnchor = async () => (await vxSdk.GetData<SettingsModel>(Const.ClientType)).PluginPositionInfo.AnchorType;
            // The saved anchor is polled up to 100 times, 50 ms apart (about five seconds), until
            // the stored settings show Right.
            for (var i = 0; i < 100 && await savedAnchor() != AnchorTypes.Right; i++)
            {
                await Task.Delay(50);
            }
            Assert.Equal(AnchorTypes.Right, await savedAnchor());
        }

        [Fact]
        public async Task CloseAsksTheHostToClose()
        {
            await StartPlugin();

            Get<TopViewModel>().CloseCmd.Execute();

            // Calls[0] is the start-up anchor, so the close request is expected second.
            Assert.Equal("close", _host.Calls[1]);
        }

        /// <summary>
        /// Builds a seeded alarm that needs acknowledgment, dated one minute ago, with a
        /// DataSourceId property naming its camera.
        /// </summary>
        private static object Alarm(string id, string camera) => new
        {
            Id = id, SituationType = "pelnonix/intrusion", Time = DateTime.UtcNow.AddMinutes(-1), Severity = 1, AckState = "AckNeeded",
            Properties = new[] { new { Key = "DataSourceId", Value = camera } }
        };

        /// <summary>
        /// Two cameras' alarms listed, the filter on the current camera: jumping to an alarm of camera 2 (which
        /// announces the camera put on screen) leaves only camera 2's alarms in the list.
        /// </summary>
        [Fact]
        public async Task JumpToAnAlarmMakesItsCameraTheCurrentOne()
        {
            await StartPlugin(Alarm("e1", "camera-1"), Alarm("e2", "camera-2"), Alarm("e3", "camera-1"), Alarm("e4", "camera-2"));
            var panel = new PluginViewModel(Get<IPdkSvc>(), Get<IVxSdkSvc>());
            var loaded = new TaskCompletionSource<bool>();
            panel.InitComplete += (sender, e) => loaded.SetResult(true);
            // Waiting for InitComplete makes sure the events are loaded before the filter is
            // applied.
            await loaded.Task;
            panel.FilterChangedCmd.Execute(new ItemFilterModel { FilterCameraType = FilterCameraType.CurrentCamera });
            // No camera is current yet, and the list is still expected to show all four alarms.
            Assert.Equal(4, panel.ItemsCount);

            // e4 belongs to camera-2, so jumping to it should make camera-2 current and leave only
            // e2 and e4 in the list.
            panel.SelectedEvents = panel.EventList.Where(e => e.Id == "e4").ToList();
            panel.JumpToCmd.Execute();

            Assert.Equal(new[] { "e2", "e4" }, panel.EventListCollection.Cast<IVxEvent>().Select(e => e.Id).OrderBy(id => id));
        }
    }
}
