using DalriMex;
using Prism.Ioc;
using PelrarixPlugin.Services.PluginHost;
using PelrarixPlugin.ViewModels;
using PelrarixPlugin.Views;

namespace PelrarixPlugin
{
    /// <summary>
    /// The plug-in's registrations and root view, shared by the host's entry (Plugin) and the
    /// stand-alone program (App).
    /// </summary>
    internal static class Bootstrapper
    {
        public static void RegisterTypes(IContainerRegistry containerRegistry)
        {
            new CommonModule().RegisterTypes(containerRegistry);
            containerRegistry.RegisterSingleton<IPluginHostSvc, PluginHostSvc>();
            containerRegistry.RegisterForNavigation<HeaderView, HeaderViewModel>();
            containerRegistry.RegisterForNavigation<BrowserView, BrowserViewModel>();
            containerRegistry.RegisterForNavigation<FooterView, FooterViewModel>();
            containerRegistry.RegisterForNavigation<SettingsView, SettingsViewModel>();
        }

        /// <summary>
        /// Its LoadedCmd navigates the regions, connects to the middleware and logs in to the video
        /// server.
        /// </summary>
        public static PrimaryView CreatePrimaryView(IContainerProvider container)
        {
            return new PrimaryView { DataContext = container.Resolve<PrimaryViewModel>() };
        }
    }
}
