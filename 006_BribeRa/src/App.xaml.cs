/*
 * Sets up the Prism application on the Unity container: services are registered as single shared
 * instances, each navigable view is paired with its view model, and the shell window is built once
 * the theme resources are loaded. View models navigate by passing a view's name to the region
 * manager, so only views registered here can be reached that way.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Dranetia.Phoenix.Common.Themes;
using Prism.Ioc;
using Prism.Regions;
using Prism.Unity;
using BribeRa.Services.APU;
using BribeRa.Services.FiberDefender;
using BribeRa.Services.Settings;
using BribeRa.ViewModels;
using BribeRa.Views;
using DalriMex.Services.VxApi;

namespace BribeRa
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public partial class App : PrismApplication
    {
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Services
            containerRegistry.RegisterSingleton<IApuSvc, ApuSvc>();
            containerRegistry.RegisterSingleton<IFiberDefenderSvc, FiberDefenderSvc>();
            containerRegistry.RegisterSingleton<ISettingsSvc, SettingsSvc>();
            // This object is built once at registration with the GalneVel situation type list from
            // Const, so every consumer gets the same preconfigured instance.
            containerRegistry.RegisterInstance<IVxApiSvc>(new VxApiSvc { SituationTypes = Const.GalneVelSituationTypes });

            // Views
            containerRegistry.RegisterForNavigation<ActivityView, ActivityViewModel>();
            containerRegistry.RegisterForNavigation<DiscoverApusView, DiscoverApusViewModel>();
            containerRegistry.RegisterForNavigation<EditApuView, EditApuViewModel>();
            containerRegistry.RegisterForNavigation<ManageApusView, ManageApusViewModel>();
            containerRegistry.RegisterForNavigation<PrimaryView, PrimaryViewModel>();
        }

        protected override Window CreateShell()
        {
            // The theme dictionaries are imported into the application resources before MainWindow
            // is resolved, so its XAML can find them when it loads.
            ThemeHelper.ImportGlobalResourceDictionaries(Current.Resources);
            return Container.Resolve<MainWindow>();
        }
    }
}
