using System.Threading.Tasks;
using CommonServiceLocator;
using Dranetia.Phoenix.PluginHostInterfaces;
using EvviNo.Models;
using EvviNo.Services.Pdk;
using EvviNo.Types;
using EvviNo.Views;
using IxdeNor;
using IxdeNor.Extensions;
using IxdeNor.Services.VxSdk;
using Prism.Ioc;
using Prism.Regions;
using Prism.Unity;
using Unity;

namespace EvviNo
{
    /// <summary>
    /// Entry of the alarm panel plug-in, which the client host calls with its IHost; run on its
    /// own, the panel gets a FakeHost.
    /// </summary>
    public class EvviNoPlugin : IPlugin
    {
        private readonly IUnityContainer _container = new UnityContainer();

        /// <summary>
        /// This part names no plug-in id or key; the host's check of them stays on its side.
        /// </summary>
        public string PluginId => null;

        public string PluginKey => null;

        /// <summary>
        /// Returns the panel at once; its Top and Plugin views fill in once the login and the saved
        /// settings are done.
        /// </summary>
        public object CreateElement(IHost host)
        {
            Register(host ?? new FakeHost());

            var view = new MainView();
            ShowViews().RunAsync();
            return view;
        }

        public void Shutdown()
        {
            _container.Resolve<IVxSdkSvc>().Logout().RunAsync();
        }

        /// <summary>
        /// Builds the container: 001's module (IVxSdkSvc), the host's services, Prism's event
        /// aggregator and region manager, and the service locator.
        /// </summary>
        internal void Register(IHost host)
        {
            var containerRegistry = new UnityContainerExtension(_container);
            var serviceLocator = new UnityServiceLocatorAdapter(_container);
            ServiceLocator.SetLocatorProvider(() => serviceLocator);

            var commonModule = new CommonModule();
            commonModule.RegisterTypes(containerRegistry);
            commonModule.OnInitialized(containerRegistry);

            _container.RegisterInstance<IPdkSvc>(new PdkSvc(host));
        }

        /// <summary>
        /// Logs in with the host's session, loads the saved settings and docks the panel as saved.
        /// </summary>
        internal async Task Start()
        {
            var pdk = _container.Resolve<IPdkSvc>();
            var vxSdk = _container.Resolve<IVxSdkSvc>();

            await vxSdk.Login(await pdk.GetVxInfo());

            Utils.I.Settings = await vxSdk.GetData<SettingsModel>(Const.ClientType) ?? new SettingsModel();

            await pdk.SetPositionInfo(Utils.I.Settings.PluginPositionInfo);
        }

        /// <summary>
        /// After the start, back on the UI thread, puts the Top and Plugin views in their regions.
        /// </summary>
        private async Task ShowViews()
        {
            await Start();

            var containerRegistry = _container.Resolve<IContainerRegistry>();
            containerRegistry.RegisterForNavigation<TopView>(PrismViews.Top);
            containerRegistry.RegisterForNavigation<PluginView>(PrismViews.Plugin);

            var regionManager = _container.Resolve<IRegionManager>();
            regionManager.RequestNavigate(PrismRegions.Top, PrismViews.Top);
            regionManager.RequestNavigate(PrismRegions.Plugin, PrismViews.Plugin);
        }
    }
}
