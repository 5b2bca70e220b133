using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BribeRa.Messages;
using BribeRa.Services.APU;
using BribeRa.Services.FiberDefender;
using BribeRa.Services.Settings;
using BribeRa.ViewModels;
using CommonServiceLocator;
using DalriMex.Services.VxApi;
using FSI.DeviceSDK.StandIn;
using GalaSoft.MvvmLight.Messaging;
using Prism.Ioc;
using Prism.Regions;
using Prism.Unity;
using Unity;
using VxSdkNet;
using VxSdkNet.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BribeRa.Tests
{
    /// <summary>
    /// The program as App joins it (its registrations, the service locator), on a copy of
    /// settings.json, the stand-in video system of vx-system.json (watched by an observer that
    /// collects the injected events) and the stand-in fibre-sensor network of fibre-network.json (the
    /// files the README's start command uses; its scripted alarms come after any test has ended).
    /// The region manager only records the requests, as the views it would build are WPF.
    /// </summary>
    internal sealed class Bridge : IDisposable
    {
        public const string North = "127.0.0.11";
        public const string South = "127.0.0.12";

        /// <summary>
        /// Read once when the type is first used, from the test output directory; the constructor
        /// writes this text unless a test passes its own.
        /// </summary>
        public static readonly string SavedSettings = Data("settings.json");

        /// <summary>
        /// GetTempFileName creates an empty file at once, so each Bridge has a path of its own;
        /// Dispose deletes it.
        /// </summary>
        private readonly string _settingsFile = Path.GetTempFileName();
        private readonly VXSystem _observer = new VXSystem("127.0.0.1", 443, true, "observer");

        public Bridge(string savedSettings = null)
        {
            // The file is complete before the environment variable names it, so any reader of that
            // variable finds the full settings.
            File.WriteAllText(_settingsFile, savedSettings ?? SavedSettings);
            Environment.SetEnvironmentVariable(SettingsSvc.FileSetting, _settingsFile);
            // ServerState.Current and Network.Current are static, so a new Bridge replaces the
            // state any earlier Bridge installed.
            ServerState.Current = ServerState.FromJson(Data("vx-system.json"));
            Network.Current = Network.FromJson(Data("fibre-network.json"));

            var container = new UnityContainer();
            var registry = new UnityContainerExtension(container);
            registry.RegisterSingleton<IApuSvc, ApuSvc>();
            registry.RegisterSingleton<IFiberDefenderSvc, FiberDefenderSvc>();
            registry.RegisterSingleton<ISettingsSvc, SettingsSvc>();
            // Given as a ready instance carrying the situation types from BribeRa.Const, not built
            // by the container.
            registry.RegisterInstance<IVxApiSvc>(new VxApiSvc { SituationTypes = BribeRa.Const.GalneVelSituationTypes });
            // Registered on the Unity container itself, so any resolution of IRegionManager
            // returns the same recorder tests read through Navigations.
            container.RegisterInstance<IRegionManager>(Navigations);
            var serviceLocator = new UnityServiceLocatorAdapter(container);
            // The locator provider is process-wide, so each new Bridge replaces the previous
            // container for code that resolves through ServiceLocator.
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
            Container = registry;

            _observer.Login("admin", "secret");
            // Events.Add is the callback, so each event delivered to the observer is queued for
            // NextEvent and NoEvent in arrival order.
            _observer.SubscribeToEventsByType(Events.Add, new List<Situation>());
        }

        public IContainerProvider Container { get; }

        public RecordedNavigations Navigations { get; } = new RecordedNavigations();

        public BlockingCollection<Event> Events { get; } = new BlockingCollection<Event>();

        /// <summary>The main view model once it is connected to the video system and the saved APUs.</summary>
        public PrimaryViewModel Start()
        {
            var primary = Container.Resolve<PrimaryViewModel>();
            // IsVxValid is compared with true, so null counts as not yet. All is true on an empty
            // list, so with no saved APUs only the video and loading flags are waited for.
            Until(() => primary.IsVxValid == true && !primary.IsLoading && primary.ApuList.All(apu => apu.HasConnected));
            return primary;
        }

        public Event NextEvent()
        {
            // Removes the oldest queued event, waiting up to 10 seconds for one to arrive.
            Assert.True(Events.TryTake(out var next, TimeSpan.FromSeconds(10)), "no event reached the video system");
            return next;
        }

        /// <summary>
        /// True when nothing arrives within 500 ms; an event that does arrive is taken here and is
        /// gone for a later NextEvent.
        /// </summary>
        public bool NoEvent() => !Events.TryTake(out _, TimeSpan.FromMilliseconds(500));

        private static string Data(string file) => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));

        public static void Until(Func<bool> condition)
        {
            // A condition already true costs no wait. Otherwise it is rechecked every 20 ms, and
            // the first false check after 10 seconds fails the test with "timed out".
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < deadline, "timed out");
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // The exit message goes out while recipients are still registered; Reset then drops
            // them so the next Bridge starts with an empty messenger.
            Messenger.Default.Send(new ExitingMessage());
            Messenger.Reset();
            Container.Resolve<IVxApiSvc>().Logout().Wait();
            _observer.Dispose();
            // The variable is cleared before the file is deleted.
            Environment.SetEnvironmentVariable(SettingsSvc.FileSetting, null);
            File.Delete(_settingsFile);
        }
    }

    /// <summary>The navigation requests, in order.</summary>
    internal class RecordedNavigations : IRegionManager
    {
        /// <summary>
        /// A request made without parameters is stored with an empty NavigationParameters, so tests
        /// can read the parameters without a null check.
        /// </summary>
        public List<Tuple<string, string, NavigationParameters>> Requests { get; } = new List<Tuple<string, string, NavigationParameters>>();

        public IEnumerable<IRegion> Regions => Enumerable.Empty<IRegion>();

        public void RequestNavigate(string regionName, string source) => RequestNavigate(regionName, source, null);

        public void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters)
        {
            Requests.Add(Tuple.Create(regionName, source, navigationParameters ?? new NavigationParameters()));
        }
    }
}
