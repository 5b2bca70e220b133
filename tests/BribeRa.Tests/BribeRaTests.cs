/*
 * Drives the view models and services through the container that Bridge builds from saved
 * settings. Device reports are raised on Network.Current, and the events forwarded to the video
 * system are read back through bridge.NextEvent and bridge.NoEvent. Tests whose work runs in the
 * background wait with Bridge.Until before asserting. Most tests use the saved APU named APU-North
 * at Bridge.North, whose Zone 1 channel is shown as Gate; Bridge.South answers but is not saved.
 * Navigation is observed through bridge.Navigations.Requests, whose entries carry region, view and
 * parameters, and the tests hand those parameters to the next view model themselves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BribeRa.Messages;
using BribeRa.Models;
using BribeRa.Services.FiberDefender;
using BribeRa.Services.Settings;
using BribeRa.ViewModels;
using DalriMex.Services.VxApi;
using Dranetia.Phoenix.Common.Util;
using FSI.DeviceSDK.Input;
using FSI.DeviceSDK.StandIn;
using GalaSoft.MvvmLight.Messaging;
using Prism.Ioc;
using Prism.Regions;
using Xunit;

namespace BribeRa.Tests
{
    public class BribeRaTests
    {
        [Fact]
        public void StartConnectsTheVideoSystemAndTheSavedApusWithoutAnEvent()
        {
            using (var bridge = new Bridge())
            {
                // Assert.Single also proves that the saved settings hold exactly one APU.
                var apu = Assert.Single(bridge.Start().ApuList);

                Assert.True(apu.Apu.IsConnected);
                Assert.True(bridge.Container.Resolve<IVxApiSvc>().IsLoggedIn);
                // The hyperzone is no channel; the saved channel keeps its name.
                Assert.Equal(new[] { "Gate", "APU-North Zone 2" }, apu.Channels.Select(c => c.DisplayName));
                // Connecting at start must not itself forward anything, such as a
                // restored-connection event.
                Assert.True(bridge.NoEvent());
            }
        }

        /// <summary>
        /// Each row gives the reporting device, the report's type and status, an optional child
        /// device, the expected situation suffix and the expected source id; a null situation means
        /// nothing may be forwarded. Zone 1 reports come from the channel Gate with a channel_name
        /// property, and APU-level reports come from North with apu_name. A fault that names Zone 1
        /// as its child is charged to Gate. Zone 2, an Unknown status and the hyperzone forward
        /// nothing.
        /// </summary>
        [Theory]
        [InlineData("APU-North Zone 1", AlarmType.Alarm, AlarmStatus.Active, null, "intrusion", "Gate")]
        [InlineData("APU-North Zone 1", AlarmType.Fault, AlarmStatus.Cleared, null, "fault_off", "Gate")]
        [InlineData("APU-North", AlarmType.Tamper, AlarmStatus.Active, null, "tamper_on", "North")]
        [InlineData("APU-North", AlarmType.Fault, AlarmStatus.Active, "APU-North Zone 1", "fault_on", "Gate")]
        [InlineData("APU-North Zone 2", AlarmType.Alarm, AlarmStatus.Active, null, null, null)]
        [InlineData("APU-North Zone 2", AlarmType.Fault, AlarmStatus.Active, null, null, null)]
        [InlineData("APU-North", AlarmType.Tamper, AlarmStatus.Unknown, null, null, null)]
        [InlineData("APU-North HZ 1", AlarmType.Alarm, AlarmStatus.Active, null, null, null)]
        public void AlarmsFaultsAndTampersBecomeEventsOfTheEnabledChannels(string device, AlarmType type, AlarmStatus status, string child, string situation, string source)
        {
            using (var bridge = new Bridge())
            {
                bridge.Start();
                Network.Current.RaiseAlarm(device, type, status, child);

                if (situation == null)
                {
                    Assert.True(bridge.NoEvent());
                    return;
                }

                var forwarded = bridge.NextEvent();
                Assert.Equal("external/fiber_sensys/" + situation, forwarded.SituationType);
                Assert.Equal(source, forwarded.SourceDeviceId);
                Assert.Contains(source == "Gate" ? new KeyValuePair<string, string>("channel_name", "APU-North Zone 1") : new KeyValuePair<string, string>("apu_name", "APU-North"), forwarded.Properties);
            }
        }

        [Fact]
        public void AlarmsAreNotForwardedWhileTheVideoSystemIsNotConnected()
        {
            // Blanking the host address in the saved settings keeps the video system from logging
            // in. Waiting for the APU to connect first shows that the missing event comes from the
            // video system, not from an unconnected APU.
            using (var bridge = new Bridge(Bridge.SavedSettings.Replace("\"127.0.0.1\"", "\"\"")))
            {
                var primary = bridge.Container.Resolve<PrimaryViewModel>();
                Bridge.Until(() => primary.ApuList[0].HasConnected);

                Network.Current.RaiseAlarm("APU-North Zone 1", AlarmType.Alarm, AlarmStatus.Active);

                // IsVxValid is compared with true, so both false and null pass.
                Assert.NotEqual(true, primary.IsVxValid);
                Assert.True(bridge.NoEvent());
            }
        }

        [Fact]
        public void ALostAndRestoredConnectionBecomeEvents()
        {
            using (var bridge = new Bridge())
            {
                var apu = bridge.Start().ApuList[0];

                Network.Current.SetOnline(Bridge.North, false);
                // Each NextEvent call takes the next forwarded event, so the lost-connection event
                // must arrive before the restored one.
                var lost = bridge.NextEvent();
                Network.Current.SetOnline(Bridge.North, true);
                var restored = bridge.NextEvent();

                Assert.Equal("external/fiber_sensys/connection_lost", lost.SituationType);
                Assert.Equal("North", lost.SourceDeviceId);
                Assert.Equal("external/fiber_sensys/connection_restored", restored.SituationType);
                Assert.True(apu.Apu.IsConnected);
                // Reconnected channels are subscribed again.
                Network.Current.RaiseAlarm("APU-North Zone 1", AlarmType.Alarm, AlarmStatus.Active);
                Assert.Equal("Gate", bridge.NextEvent().SourceDeviceId);
            }
        }

        [Fact]
        public void ConnectionEventsOfAnApuWithoutThemAreNotForwarded()
        {
            using (var bridge = new Bridge())
            {
                // Connection events are turned off before the APU goes offline, so the
                // lost-connection event that the previous test expects must not appear here.
                bridge.Start().ApuList[0].CommEventsEnabled = false;

                Network.Current.SetOnline(Bridge.North, false);

                Assert.True(bridge.NoEvent());
            }
        }

        [Fact]
        public async Task SaveStoresTheVideoSystemSettingsAndReconnectsWithThem()
        {
            using (var bridge = new Bridge())
            {
                var primary = bridge.Start();
                primary.AppSettings.VideoXpertUser = "operator";

                // The password travels as a SimpleMaskedText command parameter, apart from
                // AppSettings. Waiting for IsVxValid and for IsLoading to clear lets the reconnect
                // finish before the login info is read.
                primary.SaveCommand.Execute(new SimpleMaskedText("pw2"));
                Bridge.Until(() => primary.IsVxValid == true && !primary.IsLoading);

                Assert.Equal("operator", ((VxApiSvc)bridge.Container.Resolve<IVxApiSvc>()).Info.Username);
                // Both the user and the password must be stored, not only applied to the live
                // session.
                var saved = await bridge.Container.Resolve<ISettingsSvc>().GetSettings();
                Assert.Equal("operator", saved.VideoXpertUser);
                Assert.Equal("pw2", saved.VideoXpertPassword);
            }
        }

        [Fact]
        public void SavingIncompleteSettingsLogsOut()
        {
            using (var bridge = new Bridge())
            {
                var primary = bridge.Start();
                // An empty host makes the settings incomplete, so saving ends the session instead
                // of connecting.
                primary.AppSettings.VideoXpertHost = "";

                primary.SaveCommand.Execute(new SimpleMaskedText("secret"));
                Bridge.Until(() => !primary.IsLoading);

                Assert.NotEqual(true, primary.IsVxValid);
                Assert.False(bridge.Container.Resolve<IVxApiSvc>().IsLoggedIn);
            }
        }

        [Theory]
        [InlineData(Bridge.South, null)]
        [InlineData(Bridge.North, "APU with this address already exists")]
        [InlineData("127.0.0.99", "Unable to locate APU")]
        public void AddingLocatesTheApuAndRefusesOneAlreadySaved(string address, string error)
        {
            using (var bridge = new Bridge())
            {
                var add = new AddApuViewModel(bridge.Container.Resolve<IFiberDefenderSvc>(), bridge.Container.Resolve<ISettingsSvc>());

                add.ApuHostAddress = address;
                add.LocateCommand.Execute();
                Bridge.Until(() => !add.IsLocating);

                // A null ErrorText and an empty one both count as no error.
                Assert.Equal(error ?? string.Empty, add.ErrorText ?? string.Empty);
                Assert.Equal(error == null, add.IsApuLocated);
                Assert.Equal(error == null, add.SaveCommand.CanExecute(null));
                if (error == null) Assert.Equal("APU-South", add.ApuDevice.Name);
            }
        }

        [Fact]
        public async Task DiscoveredApusAreSavedAndConnected()
        {
            using (var bridge = new Bridge())
            {
                var primary = bridge.Start();
                var fiberDefender = bridge.Container.Resolve<IFiberDefenderSvc>();

                // The command only asks to navigate to the discovery view. The test then plays
                // that view's part by navigating back with South, marked IsBeingAdded, in
                // apus_discovered.
                primary.DiscoverApusCommand.Execute();
                var found = fiberDefender.DiscoverApus().Select(address => address.ToString()).ToList();
                var south = new ApuModel { IsBeingAdded = true };
                south.Update(fiberDefender.LocateApu(Bridge.South));
                primary.OnNavigatedTo(new NavigationContext(new NavigationParameters { { "apus_discovered", new List<ApuModel> { south } } }));
                // Until South reports HasConnected, the saved list and the alarm path are not
                // settled.
                Bridge.Until(() => south.HasConnected);

                Assert.Equal(Tuple("BodyRegion", "DiscoverApusView"), Tuple(bridge.Navigations.Requests[0].Item1, bridge.Navigations.Requests[0].Item2));
                Assert.Equal(new[] { Bridge.North, Bridge.South }, found);
                Assert.Equal(new[] { Bridge.North, Bridge.South }, (await bridge.Container.Resolve<ISettingsSvc>().GetSettings()).ApuList.Select(apu => apu.IpAddress));
                Network.Current.RaiseAlarm("APU-South Zone 1", AlarmType.Alarm, AlarmStatus.Active);
                // A channel added this way is reported under its device name.
                Assert.Equal("APU-South Zone 1", bridge.NextEvent().SourceDeviceId);
            }
        }

        [Fact]
        public void DiscoveryFindsNothingWhenNoApuAnswers()
        {
            // An empty network has no APU to answer, and DiscoverApus then gives null rather than
            // an empty list.
            Network.Current = Network.FromJson("{}");

            Assert.Null(new FiberDefenderSvc().DiscoverApus());
        }

        [Fact]
        public async Task AnEditedApuIsSavedAndItsSettingsApply()
        {
            using (var bridge = new Bridge())
            {
                var primary = bridge.Start();
                var edit = new EditApuViewModel();
                // The APU is selected first so that EditApuCommand has one to act on.
                primary.SelectedApus.Add(primary.ApuList[0]);

                primary.EditApuCommand.Execute();
                // The edit view model gets the parameters of the navigation that EditApuCommand
                // requested. Primary later gets the parameters of the navigation back that
                // SaveCommand requested.
                edit.OnNavigatedTo(new NavigationContext(bridge.Navigations.Requests.Last().Item3));
                edit.Apu.DisplayName = "North fence";
                edit.Apu.TamperEnabled = false;
                edit.SaveCommand.Execute();
                var back = bridge.Navigations.Requests.Last();
                primary.OnNavigatedTo(new NavigationContext(back.Item3));

                Assert.Equal(Tuple("BodyRegion", "PrimaryView"), Tuple(back.Item1, back.Item2));
                var saved = (await bridge.Container.Resolve<ISettingsSvc>().GetSettings()).ApuList.Single();
                Assert.Equal("North fence", saved.DisplayName);
                Assert.False(saved.TamperEnabled);
                Network.Current.RaiseAlarm("APU-North", AlarmType.Tamper, AlarmStatus.Active);
                // With tampering turned off, the same tamper report that the theory above forwards
                // now yields no event.
                Assert.True(bridge.NoEvent());
            }
        }

        [Fact]
        public void ExitStopsTheQueueAndDisconnectsTheApus()
        {
            using (var bridge = new Bridge())
            {
                var apu = bridge.Start().ApuList[0];

                // The exit message is sent on the MvvmLight default messenger.
                Messenger.Default.Send(new ExitingMessage());
                Network.Current.RaiseAlarm("APU-North Zone 1", AlarmType.Alarm, AlarmStatus.Active);

                Assert.False(apu.Apu.IsConnected);
                Assert.True(bridge.NoEvent());
            }
        }

        /// <summary>
        /// Compares region and view as one pair, so a failure shows both values.
        /// </summary>
        private static System.Tuple<string, string> Tuple(string region, string view) => System.Tuple.Create(region, view);
    }
}
